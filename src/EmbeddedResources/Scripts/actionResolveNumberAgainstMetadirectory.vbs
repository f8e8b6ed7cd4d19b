' Call routing action: resolves the calling party's number to a name through the LDAP node given,
' by the class the service registers as WelteNix.MetaServicesClass.
Function actionResolveNumberAgainstMetadirectory(SearchNode)
    Dim MetaServices, Name
    Set MetaServices = CreateObject("WelteNix.MetaServicesClass")
    Name = ""
    actionResolveNumberAgainstMetadirectory = MetaServices.ResolveNumberEx(PBXScript, PBXCall, PBXUser, SearchNode, Name)
    Set MetaServices = Nothing
End Function
