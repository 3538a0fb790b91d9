// Stand-in for Janus Systems' GridEX exporter (Janus.Windows.GridEX.Export), which no package
// registry serves: it writes a grid as an XML Spreadsheet 2003 document, which Excel and
// LibreOffice open as .xls.
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;

namespace Janus.Windows.GridEX.Export
{
    public enum ExportMode { AllRows }

    public class GridEXExporter
    {
        private const string SpreadsheetNamespace = "urn:schemas-microsoft-com:office:spreadsheet";

        public GridEX GridEX { get; set; }
        public ExportMode ExportMode { get; set; }

        /// <summary>
        /// One header row of the visible columns' captions, then one row per record. The stream is
        /// flushed and left open.
        /// </summary>
        public void Export(Stream stream)
        {
            XmlWriterSettings settings = new XmlWriterSettings();
            settings.CloseOutput = false;
            settings.Indent = true;
            List<GridEXColumn> columns = GridEX.VisibleColumns();
            using (XmlWriter writer = XmlWriter.Create(stream, settings))
            {
                writer.WriteProcessingInstruction("mso-application", "progid=\"Excel.Sheet\"");
                writer.WriteStartElement("", "Workbook", SpreadsheetNamespace);
                writer.WriteStartElement("", "Worksheet", SpreadsheetNamespace);
                writer.WriteAttributeString("ss", "Name", SpreadsheetNamespace, "Sheet1");
                writer.WriteStartElement("", "Table", SpreadsheetNamespace);
                writer.WriteStartElement("", "Row", SpreadsheetNamespace);
                foreach (GridEXColumn column in columns)
                    WriteCell(writer, column.Caption);
                writer.WriteEndElement();
                foreach (object row in GridEX.GetRows())
                {
                    writer.WriteStartElement("", "Row", SpreadsheetNamespace);
                    foreach (GridEXColumn column in columns)
                        WriteCell(writer, GridEX.GetValue(row, column));
                    writer.WriteEndElement();
                }
                writer.WriteEndDocument();
            }
            stream.Flush();
        }

        private static void WriteCell(XmlWriter writer, object value)
        {
            TypeCode type = value == null ? TypeCode.Empty : Type.GetTypeCode(value.GetType());
            bool number = type >= TypeCode.SByte && type <= TypeCode.Decimal;
            writer.WriteStartElement("", "Cell", SpreadsheetNamespace);
            writer.WriteStartElement("", "Data", SpreadsheetNamespace);
            writer.WriteAttributeString("ss", "Type", SpreadsheetNamespace, number ? "Number" : "String");
            writer.WriteString(Convert.ToString(value, System.Globalization.CultureInfo.InvariantCulture));
            writer.WriteEndElement();
            writer.WriteEndElement();
        }
    }
}
