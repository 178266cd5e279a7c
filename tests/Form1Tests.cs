/*
 * Drives Form1 through its private click handlers and answers the modal dialogs they open from a
 * timer. The tests check labels, the save button's enabled state and the corrected file written
 * beside the input. Each test writes its XML into its own temporary folder. The save tests first
 * run the file-choosing handler, since saving reads the file chosen there.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using INVXML;
using Xunit;

// The dialogs that the handlers open are global, so no two form tests may run at once.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace INVXML.Tests
{
    public class Form1Tests
    {
        // Calls a private click handler of the form and answers the modal dialogs it opens, as Mono
        // shows them: the file dialog gets the path and "Open" (no path: "Cancel"), a message box
        // "OK". Returns the texts of the message boxes in the order they were shown.
        static List<string> Click(Form1 form, string handler, string path = null)
        {
            var shown = new List<string>();
            // Remembers answered dialogs, so a dialog still open on the next tick is not clicked
            // twice; Add returns false for a repeat.
            var answered = new HashSet<Form>();
            // The handler blocks inside the modal dialog's message loop, which still dispatches
            // this UI-thread timer, so answering happens while Invoke waits.
            var timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                // ToList takes a snapshot because clicking closes the dialog and changes
                // OpenForms; the form under test is skipped.
                foreach (var dialog in Application.OpenForms.Cast<Form>().Where(f => f != form && answered.Add(f)).ToList())
                {
                    // Only a message box has this private field, so its absence marks the file
                    // dialog.
                    var text = dialog.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                    if (text != null)
                        shown.Add((string)text.GetValue(dialog));
                    else if (path != null)
                        dialog.Controls.OfType<ComboBox>().First(c => c.Text == "").Text = path;
                    var button = text != null ? "OK" : path != null ? "Open" : "Cancel";
                    dialog.Controls.OfType<Button>().First(b => b.Text == button).PerformClick();
                }
            };
            timer.Start();
            try
            {
                // The form is passed as sender; an exception in the handler arrives wrapped in
                // TargetInvocationException.
                typeof(Form1).GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { form, EventArgs.Empty });
            }
            finally
            {
                // The timer stops even when the handler throws, so it cannot click dialogs of a
                // later test.
                timer.Stop();
            }
            return shown;
        }

        static Form1 ShowForm()
        {
            var form = new Form1();
            form.Show();
            return form;
        }

        /// <summary>
        /// Searches child controls recursively; indexing throws if no control has that name.
        /// </summary>
        static Control Find(Form1 form, string name) => form.Controls.Find(name, true)[0];

        static string WriteFile(string xml)
        {
            // A fresh folder per call keeps the _RETIF output and the deleted-file test's file
            // search to one test.
            var folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            var path = Path.Combine(folder, "stock.xml");
            File.WriteAllText(path, xml);
            return path;
        }

        [Fact]
        public void Fich_ChoosesTheFileAndCountsTheRootsChildren()
        {
            var path = WriteFile("<Inventario><Header/><Stock/><Stock/></Inventario>");
            using (var form = ShowForm())
            {
                // No message box is expected on success; the root's three children, Header and two
                // Stock, give the count.
                Assert.Empty(Click(form, "CBActualizar_Click", path));
                Assert.Equal(path, Find(form, "TB_caminho").Text);
                Assert.Equal("Total: 3", Find(form, "LBLCount").Text);
                Assert.True(Find(form, "CBGravar").Enabled);
            }
        }

        [Fact]
        public void Fich_Cancelled_ShowsNoFile()
        {
            using (var form = ShowForm())
            {
                Assert.Equal(new[] { "No FILE" }, Click(form, "CBActualizar_Click"));
                Assert.False(Find(form, "CBGravar").Enabled);
            }
        }

        [Fact]
        public void Fich_MalformedFile_ShowsTheParsersMessageWithoutSingleQuotes()
        {
            var xml = "<Inventario><Stock/></inventario>";
            var path = WriteFile(xml);
            // The expected text comes from the same parser, so the test does not rely on its
            // wording; the quote check proves the replacement changes something.
            var message = Assert.Throws<XmlException>(() => new XmlDocument().LoadXml(xml)).Message;
            Assert.Contains("'", message);
            using (var form = ShowForm())
            {
                Assert.Equal(new[] { message.Replace("'", " ") }, Click(form, "CBActualizar_Click", path));
                Assert.Equal(message.Replace("'", " "), Find(form, "LB_Resultado").Text);
            }
        }

        [Fact]
        public void Processar_RoundsEachStocksQuantityAndSavesBesideTheOriginal()
        {
            // The culture is fixed so that the expected texts with a dot do not vary with the
            // machine's culture.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");
            var path = WriteFile("<Inventario><Header><ClosingStockQuantity>1.234</ClosingStockQuantity></Header>"
                + "<Stock><ProductCode>A.1</ProductCode><ClosingStockQuantity>12.345</ClosingStockQuantity></Stock>"
                + "<Stock><ClosingStockQuantity>7.5</ClosingStockQuantity></Stock><Stock><ClosingStockQuantity/></Stock>"
                + "<Stock><ClosingStockQuantity>3.14159</ClosingStockQuantity></Stock></Inventario>");
            using (var form = ShowForm())
            {
                Click(form, "CBActualizar_Click", path);
                Assert.Equal(new[] { "OK" }, Click(form, "CBGravar_Click"));
                Assert.Equal("Processado com Sucesso!", Find(form, "LB_Resultado").Text);
                // artstkpass is static; the expected 5 matches the root's five children, Header
                // plus four Stock.
                Assert.Equal(5, Form1.artstkpass);
            }
            var saved = new XmlDocument();
            saved.Load(Path.Combine(Path.GetDirectoryName(path), "stock_RETIF.xml"));
            // Only Stock quantities change: 12.345 and 3.14159 are rounded, 7.5 gains two decimals
            // and an empty element stays empty.
            Assert.Equal(new[] { "12.34", "7.50", "", "3.14" }, saved.SelectNodes("//Stock/ClosingStockQuantity").Cast<XmlNode>().Select(n => n.InnerText));
            Assert.Equal("1.234", saved.SelectSingleNode("//Header/ClosingStockQuantity").InnerText);
            Assert.Equal("A.1", saved.SelectSingleNode("//ProductCode").InnerText);
        }

        [Fact]
        public void Processar_FileGoneSinceFich_ShowsTheErrorAndSavesNothing()
        {
            var path = WriteFile("<Inventario><Stock><ClosingStockQuantity>1.5</ClosingStockQuantity></Stock></Inventario>");
            using (var form = ShowForm())
            {
                Click(form, "CBActualizar_Click", path);
                // Deleting the file between the two clicks makes the save handler fail when it
                // reads the file.
                File.Delete(path);
                var shown = Click(form, "CBGravar_Click");
                Assert.Contains("stock.xml", Find(form, "LB_Resultado").Text);
                Assert.Equal(new[] { Find(form, "LB_Resultado").Text }, shown);
            }
            Assert.Empty(Directory.GetFiles(Path.GetDirectoryName(path), "*_RETIF.xml"));
        }

        /// <summary>
        /// The midpoints round half to even, 2.345 to 2.34 and 2.355 to 2.36; a comma works like a
        /// dot, and unparsable text gives 0.00.
        /// </summary>
        [Theory]
        [InlineData("12.345", "12.34")]
        [InlineData("7,5", "7.50")]
        [InlineData("2.355", "2.36")]
        [InlineData("2.345", "2.34")]
        [InlineData("n/a", "0.00")]
        public void Corrigevalor_ParsesADotOrACommaAndRoundsToTwoDecimals(string valor, string expected)
        {
            Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");
            using (var form = new Form1())
                Assert.Equal(expected, form.corrigevalor(valor));
        }

        /// <summary>
        /// A length past the end keeps the whole string; -5 counts as 5, keeping the first five
        /// characters of stock.xml.
        /// </summary>
        [Theory]
        [InlineData("stock", 10, "stock")]
        [InlineData("stock.xml", -5, "stock")]
        public void StrLeft_KeepsAShortStringWholeAndCountsANegativeLengthAsPositive(string value, int length, string expected)
        {
            Assert.Equal(expected, Form1.strLeft(value, length));
        }
    }
}
