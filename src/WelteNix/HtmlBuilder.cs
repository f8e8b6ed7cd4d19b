using System;
using System.Collections.Generic;
using System.Text;
using System.Web;
using Gurock.SmartInspect;
using SharedExtensions;
using Trace;

namespace WelteNix
{
	/// <summary>
	/// Builds the plain HTML table of the error list and licence pages: the columns are declared
	/// with AddTableHeader, each body line collects its cells with AddTableText and is written by
	/// RenderTableBodyLine, and Render closes the table into Html.
	/// </summary>
	internal sealed class HtmlBuilder : IDisposable
	{
		private string TableName = string.Empty;
		private readonly List<string> Columns = new List<string>();
		private readonly Dictionary<string, string> Cells = new Dictionary<string, string>();
		private StringBuilder Output = new StringBuilder();

		public string Html { get; private set; } = string.Empty;

		public void SetTableName(string Name)
		{
			TableName = Name;
		}

		public void AddTableHeader(string Name, string CssClass = "", int Width = 0)
		{
			Tracing.WebServer.EnterMethod(Level.Debug, "MetaServices::HtmlBuilder:AddTableHeader");
			try
			{
				Columns.Add(Name);
				// The header cell is kept with the column so that RenderTableHeader writes them in order.
				Cells[Name] = "<th" + Attribute("class", CssClass) + (Width > 0 ? Attribute("width", Width.ToString()) : string.Empty) + ">" + HttpUtility.HtmlEncode(Name) + "</th>";
			}
			catch (Exception ex)
			{
				Tracing.WebServer.LogException("MetaServices::HtmlBuilder:AddTableHeader", ex);
			}
			finally
			{
				Tracing.WebServer.LeaveMethod(Level.Debug, "MetaServices::HtmlBuilder:AddTableHeader");
			}
		}

		/// <summary>
		/// Opens the table, with the tag name as its class, and writes the header row when ShowHeader is true.
		/// </summary>
		public void RenderTableHeader(SerializableDictionary<string, object> Query, string Tagging, bool ShowHeader)
		{
			Tracing.WebServer.EnterMethod(Level.Debug, "MetaServices::HtmlBuilder:RenderTableHeader");
			try
			{
				Output.Append("<table" + Attribute("id", TableName) + Attribute("class", Tagging) + ">");
				if (ShowHeader)
				{
					Output.Append("<thead><tr>");
					foreach (var Column in Columns)
						Output.Append(Cells[Column]);
					Output.Append("</tr></thead>");
				}
				Output.Append("<tbody>");
				Cells.Clear();
			}
			catch (Exception ex)
			{
				Tracing.WebServer.LogException("MetaServices::HtmlBuilder:RenderTableHeader", ex);
			}
			finally
			{
				Tracing.WebServer.LeaveMethod(Level.Debug, "MetaServices::HtmlBuilder:RenderTableHeader");
			}
		}

		/// <summary>
		/// Sets the cell of a column in the current line. Text is HTML and goes out as given; the
		/// cell gets CssClass, TextClass wraps the text in a span, Link wraps it in an anchor.
		/// </summary>
		public void AddTableText(string Column, string CssClass, string TextClass, string Link, string Text, string Title, string Style, string Target, int ColSpan)
		{
			Tracing.WebServer.EnterMethod(Level.Debug, "MetaServices::HtmlBuilder:AddTableText");
			try
			{
				var Content = string.IsNullOrEmpty(TextClass) ? Text : "<span" + Attribute("class", TextClass) + ">" + Text + "</span>";
				if (!string.IsNullOrEmpty(Link))
					Content = "<a" + Attribute("href", Link) + Attribute("target", Target) + ">" + Content + "</a>";
				Cells[Column] = "<td" + Attribute("class", CssClass) + Attribute("title", Title) + Attribute("style", Style) + (ColSpan > 1 ? Attribute("colspan", ColSpan.ToString()) : string.Empty) + ">" + Content + "</td>";
			}
			catch (Exception ex)
			{
				Tracing.WebServer.LogException("MetaServices::HtmlBuilder:AddTableText", ex);
			}
			finally
			{
				Tracing.WebServer.LeaveMethod(Level.Debug, "MetaServices::HtmlBuilder:AddTableText");
			}
		}

		/// <summary>
		/// Writes the current line in column order; a column without a cell gets an empty one.
		/// </summary>
		public void RenderTableBodyLine()
		{
			Tracing.WebServer.EnterMethod(Level.Debug, "MetaServices::HtmlBuilder:RenderTableBodyLine");
			try
			{
				Output.Append("<tr>");
				foreach (var Column in Columns)
					Output.Append(Cells.TryGetValue(Column, out var Cell) ? Cell : "<td></td>");
				Output.Append("</tr>");
				Cells.Clear();
			}
			catch (Exception ex)
			{
				Tracing.WebServer.LogException("MetaServices::HtmlBuilder:RenderTableBodyLine", ex);
			}
			finally
			{
				Tracing.WebServer.LeaveMethod(Level.Debug, "MetaServices::HtmlBuilder:RenderTableBodyLine");
			}
		}

		public void Render()
		{
			Tracing.WebServer.EnterMethod(Level.Debug, "MetaServices::HtmlBuilder:Render");
			try
			{
				// A table whose header was never rendered has nothing to close and stays empty.
				if (Output.Length > 0)
					Output.Append("</tbody></table>");
				Html = Output.ToString();
			}
			catch (Exception ex)
			{
				Tracing.WebServer.LogException("MetaServices::HtmlBuilder:Render", ex);
			}
			finally
			{
				Tracing.WebServer.LeaveMethod(Level.Debug, "MetaServices::HtmlBuilder:Render");
			}
		}

		public void Dispose()
		{
			Columns.Clear();
			Cells.Clear();
			Output = new StringBuilder();
		}

		// An empty value leaves the attribute out.
		private static string Attribute(string Name, string Value)
		{
			return string.IsNullOrEmpty(Value) ? string.Empty : " " + Name + "=\"" + HttpUtility.HtmlAttributeEncode(Value) + "\"";
		}
	}
}
