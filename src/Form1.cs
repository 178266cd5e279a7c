/*
 * Lets the user pick an XML file and rewrites the text of every ClosingStockQuantity element
 * inside Stock elements that are direct children of the root as a two-decimal number with a dot,
 * saving the result beside the source file. CBActualizar_Click resets the form through initcomp,
 * loads the chosen file to count the root's child nodes, sets that count as the progress maximum
 * and enables CBGravar. CBGravar_Click reloads the file from the path in TB_caminho, edits it,
 * advances the static counter artstkpass once per top-level node and calls progressupdate, which
 * paints the bar from that counter.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
namespace INVXML
{
    public partial class Form1 : Form
    {
        public static bool vazia;
        public static string codPosto;
        public static string CaminhoServidor;
        public static string MensagemErro;
        public static string saleNumber;
        /// <summary>
        /// Counts every child node of the root, not only Stock elements, and serves as the progress
        /// bar's maximum.
        /// </summary>
        public static int XMLNodeCount;
        /// <summary>
        /// Number of top-level nodes handled so far; progressupdate copies it into the bar's Value.
        /// </summary>
        public static int artstkpass;
        public Form1()
        {
            InitializeComponent();
        }
        public void initcomp()
        {
            XMLNodeCount = 0;
            LBLCount.Text = "Total:"; LBLCount.Visible = true;
            artstkpass = 0;
            TB_caminho.Text = "";
            // Maximum is reset to 100 so the Value of 0 set next stays in range until a file's
            // count replaces it.
            progbar.Maximum = 100; progbar.Visible = true;
            progressupdate();
        }
        public void progressupdate()
        {
            progbar.Value = artstkpass;
            // For example, 10 of 40 nodes gives 10 / 40 * 100 = 25, drawn as "25%".
            int percent = (int)(((double)progbar.Value / progbar.Maximum) * 100);
            // The percentage is drawn straight onto the control after Refresh, so a later repaint
            // of the bar erases it until the next call.
            progbar.Refresh();
            using (Graphics g = progbar.CreateGraphics())
            using (Font font = new Font("Arial", 8.25F, FontStyle.Regular))
                g.DrawString(percent.ToString() + "%", font, Brushes.Black, new PointF(progbar.Width / 2 - 10, progbar.Height / 2 - 7));
        }
        private void CBActualizar_Click(object sender, EventArgs e)
        {
            initcomp();
            try
            {
                LB_Resultado.Text = "";
                var openFile1 = new OpenFileDialog();
                openFile1.DefaultExt = "xml";
                openFile1.Filter = "xml files (*.xml)|*.xml";
                if (openFile1.ShowDialog() == DialogResult.OK)
                {
                    LB_Resultado.Text = "";
                    CBGravar.Enabled = true;
                    TB_caminho.Text = openFile1.FileName;
                    XmlDocument doc = new XmlDocument();
                    doc.Load(TB_caminho.Text);
                    XmlNode docElem = doc.DocumentElement;
                    XMLNodeCount = docElem.ChildNodes.Count;
                    LBLCount.Text = "Total: " + XMLNodeCount;
                    progbar.Maximum = XMLNodeCount;
                }
                else
                {
                    MessageBox.Show("No FILE");
                }
            }
            catch (Exception ex)
            {
                MensagemErro = ex.Message.Replace("'", " ");
                MessageBox.Show(MensagemErro);
                LB_Resultado.Text = MensagemErro;
            }
        }
        private void CBGravar_Click(object sender, EventArgs e)
        {
            try
            {
                artstkpass = 0;
                XmlDocument doc = new XmlDocument();
                // The file is read again from the path in the text box, so changes made to it
                // since it was chosen are picked up.
                doc.Load(TB_caminho.Text);
                XmlNode docElem = doc.DocumentElement;
                XMLNodeCount = docElem.ChildNodes.Count;
                foreach (XmlNode node in docElem.ChildNodes)
                {
                    if (node.Name == "Stock")
                    {
                        foreach (XmlNode innernode in node.ChildNodes)
                        {
                            if (innernode.Name == "ClosingStockQuantity" && innernode.HasChildNodes)
                            {
                                // Assumes the element's first child is a text node; an empty
                                // ClosingStockQuantity element is left as it is.
                                innernode.ChildNodes.Item(0).Value = corrigevalor(innernode.ChildNodes.Item(0).Value);
                            }
                        }
                    }
                    // Incremented for every top-level node, Stock or not, so it ends equal to the
                    // Maximum set from the same count.
                    artstkpass = artstkpass + 1;
                    progressupdate();
                }
                String NovoFich;
                // Drops the last four characters, taken to be ".xml", and appends "_RETIF.xml":
                // "C:\a\inv.xml" becomes "C:\a\inv_RETIF.xml", leaving the source file as it was.
                NovoFich = strLeft(TB_caminho.Text, TB_caminho.Text.Length - 4) + "_RETIF" + ".xml";
                doc.Save(NovoFich);
                MessageBox.Show("OK");
                LB_Resultado.Text = "Processado com Sucesso!";
            }
            catch (Exception ex)
            {
                MensagemErro = ex.Message.Replace("'", " ");
                MessageBox.Show(MensagemErro);
                LB_Resultado.Text = MensagemErro;
            }
        }
        /// <summary>
        /// Parses with pt-PT, whose decimal separator is the comma, after turning dots into commas,
        /// whatever the machine's culture; output is always written with a dot via
        /// en-US. If parsing fails, TryParse leaves r at zero and the node is written as "0.00".
        /// </summary>
        public string corrigevalor(string valor)
        {
            decimal r = 0;
            valor = valor.Replace(".", ",");
            decimal.TryParse(valor, System.Globalization.NumberStyles.Number, new System.Globalization.CultureInfo("pt-PT", false), out r);
            // Math.Round rounds halves to even: "12.345" becomes 12,345 when parsed, rounds to
            // 12.34 and is returned as "12.34".
            r = Math.Round(r, 2);
            return r.ToString("0.00", new System.Globalization.CultureInfo("en-US", false));
        }
        /// <summary>
        /// Returns the first intLength characters, or the whole string if it is no longer than
        /// that; a negative length counts as its absolute value. Null input makes the Length access
        /// throw, and the catch returns null.
        /// </summary>
        public static string strLeft(string strValue, int intLength)
        {
            string result = string.Empty;
            try
            {
                if (string.IsNullOrEmpty(strValue))
                    result = strValue;
                intLength = Math.Abs(intLength);
                result = (strValue.Length <= intLength ? strValue : strValue.Substring(0, intLength));
            }
            catch (Exception)
            {
                result = strValue;
            }
            return result;
        }
    }
}
