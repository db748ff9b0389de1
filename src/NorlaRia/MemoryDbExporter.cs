/*
 * Builds the HTML fragments of a supported-device list as strings: a style block, an intro header,
 * per-family tables in a full or a compressed single-row form, spacer paragraphs and a fixed SFP
 * table. Nothing is written out here; the caller joins the returned strings in the order it wants.
 * The table methods take two parallel lists, symbols for the first cell and names for the second.
 * The comment helpers change the names list in place, so they must run before that list is
 * rendered. Titles, subtitles, symbols and names go into the markup exactly as given.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using NORLARIA;
using System.Windows.Forms;
using NorlaRia.language;

namespace NorlaRia
{
    public static class MemoryDbExporter
    {
        //print css style to the start of the document
        public static string Styles()
        {
            // All rules are joined into one string with no line breaks except the two after the
            // closing tag.
            string RevDeviceListFileHead;

            //overriding CSS from custom style, because other style is cut (not visible, even defined)
            RevDeviceListFileHead = "<style>";
            RevDeviceListFileHead += "body {";
            RevDeviceListFileHead += "    font-family: 'Roboto',sans-serif;";
            RevDeviceListFileHead += "    color: #444;";
            RevDeviceListFileHead += "    line-height: 1.5;";
            RevDeviceListFileHead += "    font-size: 14px;";
            RevDeviceListFileHead += "}";
            RevDeviceListFileHead += "h1, .h1, h2, .h2, h3, .h3, h4, h5, h6 {";
            RevDeviceListFileHead += "    font-family: 'Nunito',sans-serif;";
            RevDeviceListFileHead += "    font-size: 18px;";
            RevDeviceListFileHead += "    line-height: 1.1;";
            RevDeviceListFileHead += "}";
            RevDeviceListFileHead += ".rvlTableDeviceList, .rvlTableDeviceList > tbody > tr > td {";
            RevDeviceListFileHead += "    border: 1px solid #E1E1E1;";
            RevDeviceListFileHead += "        border-top-style: solid;";
            RevDeviceListFileHead += "        border-right-style: solid;";
            RevDeviceListFileHead += "        border-bottom-style: solid;";
            RevDeviceListFileHead += "        border-left-style: solid;";
            RevDeviceListFileHead += "    border-style: dotted;";
            RevDeviceListFileHead += "    vertical-align: middle;";
            RevDeviceListFileHead += "    text-align: center;";
            RevDeviceListFileHead += "    }";
            RevDeviceListFileHead += ".table > tbody > tr > td, .table > tbody > tr > th, .table > tfoot > tr > td, .table > tfoot > tr > th, .table > thead > tr > td, .table > thead > tr > th {";
            RevDeviceListFileHead += "    padding: 8px;";
            RevDeviceListFileHead += "    line-height: 1.42857143;";
            RevDeviceListFileHead += "    font-family: 'Roboto',sans-serif;";
            RevDeviceListFileHead += "    color: #444;";
            RevDeviceListFileHead += "    font-size: 14px;";
            RevDeviceListFileHead += "</style>\n\n";

            return RevDeviceListFileHead;
        }

        //print title header
        public static string Header()
        {
            string RevDeviceListFileHead;

            // The braced tab text goes into the output unchanged, inside a paragraph.
            RevDeviceListFileHead = "<p>{tab= title=\"Supported Chips\" class=\"grey\"}</p>";

            RevDeviceListFileHead += "<p>The following list details the family of supported devices with ";
            RevDeviceListFileHead += "selected examples of supported memories. ";
            RevDeviceListFileHead += "Most chips have the same programming procedures – programmer supports more ";
            RevDeviceListFileHead += "devices than the examples given in the list.</p>";

            RevDeviceListFileHead += "<div class=\"bs-callout bs-callout-warning\"><p>Tip: ";
            RevDeviceListFileHead += "please click CTRL + F in your browser to quick find</p></div>";

            return RevDeviceListFileHead;
        }

        //print table with lists
        public static string Table(string title, string subtitle, List<string> rowSymbols, List<string> rowNames)
        {
            string tableOutput = "<h4><span style=\"text-decoration: underline;\"><strong>" + title + "</strong></span></h4>";

            // An empty subtitle drops the paragraph entirely; a null one is not equal to "" and
            // yields an empty paragraph.
            if (subtitle != "")
            {
                tableOutput += "<p>" + subtitle + "</p>";
            }

            tableOutput += "<table class=\"table table-striped rvlTableDeviceList\"><tbody>";

            // Rows follow rowSymbols; rowNames needs at least as many entries or indexing throws,
            // and extra names are ignored. An empty symbol list gives a table with no rows.
            for (int i = 0; i < rowSymbols.Count; i++)
            {
                tableOutput += "<tr><td>" + rowSymbols[i] + "</td><td>" + rowNames[i] + "</td></tr>";
            }

            tableOutput += "</tbody></table>";

            return tableOutput;
        }

        //print table (compressed, single row)
        /// <summary>
        /// Outputs HTML code that has a table with one row with all symbols and names in it,
        /// values are separated by "|" char.
        /// Use with caution - big amount of data in single row does not look good.
        /// Best use: to show list conflicting symbols 
        /// </summary>
        public static string TableCompressedSingleRow(string title, string subtitle, List<string> rowSymbols, List<string> rowNames,
            bool symbolNamesVisible = true, bool symbolSizesVisible = true)
        {
            // Each symbol is expected as a name, a space, then a size in parentheses. For symbols
            // "X1 (64K)" and "X2 (1M)" with names "n1" and "n2", the first cell becomes
            // "X1<br>X2<br><br>(64K - 1M)" and the second "n1 | n2".
            string tdFirst = ""; //contains "list of symbols" table cell content
            string tdSecond = ""; //contains "list of names" table cell content

            //iterate through both lists and add it to a first cell and second cell table
            //name and size (0xones - 256Mb) are on opposite sides of table (mirrored)
            for (int i = 0; i < rowSymbols.Count; i++)
            {
                // Keeps only the text before the first space; a symbol with no space throws,
                // because IndexOf returns -1.
                if (symbolNamesVisible)
                {
                    //suffix 0-2^x is not displayed in case of symbols
                    tdFirst += rowSymbols[i].Substring(0, rowSymbols[i].IndexOf(' '));
                }

                // Names are listed regardless of the visibility flags.
                tdSecond += rowNames[i];

                // Separators go only between entries; the last pass adds the size range instead.
                if (i < rowSymbols.Count - 1)
                {
                    if (symbolNamesVisible)
                    {
                        tdFirst += "<br>";
                    }

                    tdSecond += " | ";
                }
                else //last iteration - output min and max device size
                {
                    //min device size available under the list
                    string minSymbolSize = rowSymbols[0].Substring(rowSymbols[0].IndexOf('(') + 1);
                    // The range is cut from the first and last entries, so it shows the true
                    // minimum and maximum only when the list is ordered by size; each of the two
                    // needs a closing ")" or Substring throws.
                    minSymbolSize = minSymbolSize.Substring(0, minSymbolSize.IndexOf(')'));

                    //max device size available under the list
                    string maxSymbolSize = rowSymbols[i].Substring(rowSymbols[i].IndexOf('(') + 1);
                    maxSymbolSize = maxSymbolSize.Substring(0, maxSymbolSize.IndexOf(')'));

                    //add double <br> after device suffix (0-2^x) only if symbol names are displayed
                    if (symbolSizesVisible)
                    {
                        // With names hidden, the range stands alone in the first cell, without the
                        // blank lines above it.
                        if (symbolNamesVisible)
                        {
                            tdFirst += "<br><br>";
                        }

                        tdFirst += "(";
                        tdFirst += minSymbolSize;
                        tdFirst += " - ";
                        tdFirst += maxSymbolSize;
                        tdFirst += ")";
                    }
                }
            }

            // An empty list leaves both cells empty, since the range is only added on the last
            // pass.
            string tableOutput = "<h4><span style=\"text-decoration: underline;\"><strong>" + title + "</strong></span></h4>";

            if (subtitle != "")
            {
                tableOutput += "<p>" + subtitle + "</p>";
            }

            tableOutput += "<table class=\"table table-striped rvlTableDeviceList\"><tbody>";
            tableOutput += "<tr><td>" + tdFirst + "</td><td>" + tdSecond + "</td></tr>";
            tableOutput += "</tbody></table>";

            return tableOutput;
        }

        //empty table (<p>), single row, for breaking compressed single row table
        public static string TableSeparator()
        {
            string tableOutput = "<p> </p>";
            return tableOutput;
        }

        //fixed table - SFP(with variants)
        public static string TableSfp()
        {
            // The title, subtitle, notes and the example-manufacturers label come from the lang
            // resources; the rest of the table text is fixed English.
            string tableOutput = "<h4><span style=\"text-decoration: underline;\"><strong>" + lang.DeviceListSfpTitle + "</strong></span></h4>";
            tableOutput += "<p><strong>" + lang.DeviceListSfpSubtitle + "</strong>" + lang.DeviceListSfpNotes + "</p>";
            tableOutput += "<table class=\"table table-striped rvlTableDeviceList\"><tbody>";
            tableOutput += "<tr><td><p align=\"center\"><br /> SFP / SFP+</p><p align=\"center\">(MSA standard: 0xA0, 0xA2, ";
            tableOutput += "<br />page 0-255)</p></td><td><p align=\"center\">SFP and SFP+, read/write block 0xA0 (256B), read block 0xA2 (256B), ";
            tableOutput += "read/write page 0-255 (128B), standard MSA</p>";
            tableOutput += "<p align=\"center\">" + lang.DeviceListSfpExampleManufacturers + ": GBC, HUAWEI, GPON, JDSU, MIKROTIK, OPTEC, OPTION, WTD and other OEM</p></td></tr>";
            tableOutput += "<tr><td><p align=\"center\"><br /> QSFP / QSFP+</p><p align=\"center\">(MSA standard: 0xA0, ";
            tableOutput += "<br />page 0-255)</p></td><td><p align=\"center\">QSFP and QSFP+, read/write A0h block (256B), read/write 0-255 ";
            tableOutput += "page (128B), standard MSA</p><p align=\"center\">";
            tableOutput += lang.DeviceListSfpExampleManufacturers + ": CISCO, HP, FINISAR, NOKIA, HUAWEI, JDSU and other OEM</p></td></tr>";
            tableOutput += "<tr><td><p align=\"center\"><br /> XFP</p><p align=\"center\">(MSA standard: 0xA0, ";
            tableOutput += "<br />table 0-255)</p></td><td><p align=\"center\">XFP, read/write A0h block (256B), read/write 0-255 ";
            tableOutput += "table (128B), standard MSA</p><p align=\"center\">" + lang.DeviceListSfpExampleManufacturers + ": 10GTEK, ";
            tableOutput += "CISCO, FINISAR, OPNEXT, JDSU and other OEM</p></td></tr>";
            tableOutput += "</tbody></table>";

            return tableOutput;
        }

        public static void AddCommentToSingleRow(List<string> rowNames, int rowNo, string comment)
        {
            // Appends to the entry in place, so the change shows in any table later built from
            // this list; rowNo must be a valid index.
            rowNames[rowNo] += "\n<br>" + comment;
        }

        public static void AddCommentToAllRows(List<string> rowNames, string comment)
        {
            // Every row gets the same comment, and calling this twice appends it twice.
            for (int i = 0; i < rowNames.Count; i++)
            {
                AddCommentToSingleRow(rowNames, i, comment);
            }
        }
    }
}
