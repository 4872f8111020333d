// Stand-in for Novacode DocX (Table, Row, Cell, TableDesign, AutoFit): a Word table written with DocumentFormat.OpenXml.
using System.Collections.Generic;
using System.Linq;
using W = DocumentFormat.OpenXml.Wordprocessing;

namespace Novacode
{
    public enum TableDesign { TableNormal, TableGrid }

    public enum AutoFit { Contents, Window, ColumnWidth, Fixed }

    public class Table
    {
        internal W.Table Xml { get; private set; }
        private readonly W.TableProperties properties;
        public List<Row> Rows { get; private set; }

        internal Table(DocX document, int rowCount, int columnCount)
        {
            properties = new W.TableProperties(new W.TableWidth { Width = "0", Type = W.TableWidthUnitValues.Auto });
            Xml = new W.Table(properties);
            var grid = new W.TableGrid();
            for (int c = 0; c < columnCount; c++)
                grid.AppendChild(new W.GridColumn());
            Xml.AppendChild(grid);
            Rows = new List<Row>();
            for (int r = 0; r < rowCount; r++)
            {
                var row = new Row(document, columnCount);
                Xml.AppendChild(row.Xml);
                Rows.Add(row);
            }
        }

        public TableDesign Design
        {
            set
            {
                properties.RemoveAllChildren<W.TableBorders>();
                if (value == TableDesign.TableGrid)
                    properties.AppendChild(new W.TableBorders(
                        new W.TopBorder { Val = W.BorderValues.Single, Size = 4 },
                        new W.LeftBorder { Val = W.BorderValues.Single, Size = 4 },
                        new W.BottomBorder { Val = W.BorderValues.Single, Size = 4 },
                        new W.RightBorder { Val = W.BorderValues.Single, Size = 4 },
                        new W.InsideHorizontalBorder { Val = W.BorderValues.Single, Size = 4 },
                        new W.InsideVerticalBorder { Val = W.BorderValues.Single, Size = 4 }));
            }
        }

        public AutoFit AutoFit
        {
            set
            {
                // Window: the table spans the page width
                var width = properties.GetFirstChild<W.TableWidth>();
                if (value == AutoFit.Window)
                {
                    width.Width = "5000";
                    width.Type = W.TableWidthUnitValues.Pct;
                }
                else
                {
                    width.Width = "0";
                    width.Type = W.TableWidthUnitValues.Auto;
                }
            }
        }
    }

    public class Row
    {
        internal W.TableRow Xml { get; private set; }
        public List<Cell> Cells { get; private set; }

        internal Row(DocX document, int columnCount)
        {
            Xml = new W.TableRow();
            Cells = new List<Cell>();
            for (int c = 0; c < columnCount; c++)
            {
                var cell = new Cell(document);
                Xml.AppendChild(cell.Xml);
                Cells.Add(cell);
            }
        }

        /// <summary>Joins cells start..end into the first of them, keeping their paragraphs.</summary>
        public void MergeCells(int start, int end)
        {
            var first = Cells[start];
            int span = 1;
            for (int c = end; c > start; c--)
            {
                var cell = Cells[c];
                foreach (var p in cell.Xml.Elements<W.Paragraph>().ToList())
                {
                    if (p.Elements<W.Run>().Any())
                    {
                        p.Remove();
                        first.Xml.AppendChild(p);
                    }
                }
                cell.Xml.Remove();
                Cells.RemoveAt(c);
                span++;
            }
            first.Xml.TableCellProperties.AppendChild(new W.GridSpan { Val = span });
        }
    }

    public class Cell
    {
        internal W.TableCell Xml { get; private set; }
        public List<Paragraph> Paragraphs { get; private set; }

        internal Cell(DocX document)
        {
            var p = new W.Paragraph();
            Xml = new W.TableCell(new W.TableCellProperties(), p);
            Paragraphs = new List<Paragraph> { new Paragraph(document, p) };
        }

        /// <summary>Width in points.</summary>
        public double Width
        {
            set
            {
                Xml.TableCellProperties.RemoveAllChildren<W.TableCellWidth>();
                Xml.TableCellProperties.AppendChild(new W.TableCellWidth { Width = ((int)(value * 20)).ToString(), Type = W.TableWidthUnitValues.Dxa });
            }
        }
    }
}
