/*
 * Shows one contact's email history, for a contact whose details arrive on the command line as
 * seven arguments: first name, last name, email, city, state, company and phone. The constructor
 * runs LoadCC, which fills the labels from those arguments and looks the email up on the contacts
 * service through getUserID. It then calls getDetails four times, for sends, opens, clicks and
 * forwards, and binds each reply to its own grid. A second group of methods posts an XML DATASET
 * as a form field to a list service and walks the flat DATA table of the reply. Those methods,
 * LoadCC and Update_Click share one registry key, which holds the site ID, list ID, password,
 * field ID and host.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using System.Net;
using System.Security;
using System.Text;
using System.Xml;
using System.Data;
using System.Web;
using Microsoft.Win32;

namespace WindowsFormsApplication1
{
    public partial class Form1 : Form
    {
        // The contacts service's host: the registry's ApiHost value, or the service's own host.
        static string ApiHost { get { using (RegistryKey reg = Registry.CurrentUser.CreateSubKey("SOFTWARE\\JalviLin\\")) return Convert.ToString(reg.GetValue("ApiHost", "api.constantcontact.com")); } }
        /// <summary>
        /// InitializeComponent has to run before LoadCC, because LoadCC writes into the labels and
        /// grids it creates. Every lookup runs inside the constructor, so the window appears only
        /// after each request has returned or failed.
        /// </summary>
        public Form1()
        {
            InitializeComponent();
            LoadCC();
        }
        /// <summary>
        /// Sends one query-stats request for the launch email and builds the Opened table from the
        /// DATA rows that come before the first "click" id. An "open" row starts a new table row,
        /// "subject" and "date" fill it, and "frequency" fills the count and adds the row. Every
        /// failure, whether network, XML or too few arguments, ends in one message box from the
        /// outer catch.
        /// </summary>
        private void loaddata()
        {
            try
            {
                string postData = "type=list&activity=query-listdata&input=" + HttpUtility.UrlEncode("<DATASET><SITE_ID>SITE_ID_PLACEHOLDER</SITE_ID><DATA type=\"extra\" id=\"password\">PASSWORD_PLACEHOLDER</DATA></DATASET>");
                postData = "type=record&activity=query-data&input=" + HttpUtility.UrlEncode("<DATASET><SITE_ID>SITE_ID_PLACEHOLDER</SITE_ID><MLID>MLID_PLACEHOLDER</MLID><DATA type=\"email\">jdoe@mail.example</DATA><DATA type=\"extra\" id=\"password\">PASSWORD_PLACEHOLDER</DATA></DATASET>");
                string responseBody;
                string email = "test@mail.example";
                // Element 0 is the program path, so the seven contact fields sit at indexes 1 to
                // 7. With fewer than seven user arguments the indexing throws here, and only the
                // catch's message is shown.
                string[] arguments = Environment.GetCommandLineArgs();
                string FirstName = arguments[1];
                string LastName = arguments[2];
                 email = arguments[3];
                string City = arguments[4];
                string State = arguments[5];
                string Company = arguments[6];
                string Phone = arguments[7];
                 // The email is XML-escaped before the whole DATASET is URL-encoded, so characters
                 // such as & or < in it survive both layers.
                 postData = "type=record&activity=query-stats&input=" + HttpUtility.UrlEncode("<DATASET><SITE_ID>SITE_ID_PLACEHOLDER_2</SITE_ID><MLID>MLID_PLACEHOLDER_2</MLID><DATA type=\"email\">" + SecurityElement.Escape(email) + "</DATA><DATA type=\"extra\" id=\"password\">PASSWORD_PLACEHOLDER</DATA></DATASET>");

                HttpWebRequest request = (HttpWebRequest)WebRequest.Create("https://www.elabs6.com/API/mailing_list.html");
                // After UrlEncode the body holds only ASCII characters, so its character count
                // equals the byte count written below, and ContentLength can be taken from the
                // string length.
                request.Method = "POST"; request.UserAgent = "IE6.0"; request.ContentType = "application/x-www-form-urlencoded"; request.ContentLength = postData.Length;
                Stream streamOut = request.GetRequestStream(); streamOut.Write(Encoding.ASCII.GetBytes(postData), 0, postData.Length); streamOut.Close();
                request.Timeout = 60000;
                StreamReader sRead = new StreamReader(request.GetResponse().GetResponseStream());
                responseBody = sRead.ReadToEnd();
                DataSet resultDataSet = new DataSet();
                StringReader xmlSR = new StringReader(responseBody);
                resultDataSet.GetXml();
                // ReadXml infers tables from the reply's element names. The code below needs a
                // "DATA" table with "id" and "type" columns, and it reads each value by position
                // from column 2, so the order of the inferred columns matters.
                resultDataSet.ReadXml(xmlSR);
                DataView MyListData = new DataView(resultDataSet.Tables["RECORD"]);
                DataView MyListData1 = new DataView(resultDataSet.Tables["DATA"]);
                string[] columnnames = new string[] { };
                string[] avoid = new string[] { };


                DataTable mytable = new DataTable();
                mytable.Columns.Add("Email");
                mytable.Columns.Add("Date");
                mytable.Columns.Add("Opened");
                // A detached row gives the assignments a target even before the first "open"
                // header. It reaches the table only when a "frequency" row adds it.
                DataRow myrow = mytable.NewRow();

                for (int i = 0; i < MyListData1.Count; i++)
                {

                    // The walk depends on the reply's order: the open events come first, and the
                    // first "click" header ends them, so the loop stops there. Concatenating with
                    // "" turns a DBNull cell into an empty string, so the comparisons never throw
                    // on empty cells.
                    if (MyListData1[i]["id"] + "" == "click")
                    {

                        break;
                    }
                    else
                    {
                        // An "open" header row starts a fresh table row. The rows after it carry a
                        // type and a value that belong to that event.
                        if (MyListData1[i]["id"] + "" == "open")
                        {
                            myrow = mytable.NewRow();
                        }
                        else
                        {

                            if (MyListData1[i]["type"] + "" == "subject")
                            {
                                myrow["Email"] = MyListData1[i].Row[2] + "";


                            }
                            else
                            {
                                if (MyListData1[i]["type"] + "" == "date")
                                {
                                    myrow["Date"] = MyListData1[i].Row[2] + "";

                                }
                                else
                                {
                                    // "frequency" is treated as the last field of an open group,
                                    // so adding the row here stores subject, date and count
                                    // together.
                                    if (MyListData1[i]["type"] + "" == "frequency")
                                    {
                                        myrow["Opened"] = MyListData1[i].Row[2] + "";

                                        try
                                        {
                                            // Adding a DataRow that is already in the table
                                            // throws. The catch then ends the walk and keeps the
                                            // rows gathered so far.
                                            mytable.Rows.Add(myrow);
                                        }
                                        catch (Exception ex)
                                        {
                                            break;
                                        }
                                    }

                                }
                            }


                        }





                    }

                }
                // Tables[1] requires the reply to have produced at least two tables. If it has
                // fewer, the lookup throws and the method ends in the outer catch.
                DataTable table = resultDataSet.Tables[1];
                foreach (System.Data.DataRow row1 in table.Rows)
                {
                  
                }
                DataTable innertable = resultDataSet.Tables["DATA"];
                DataSet myset = new DataSet();



                // Binding creates the grid's columns from the table's three columns. The width
                // settings further down index into those columns.
                dgOpened.DataSource = mytable;
                var orderUsers = from user in innertable.AsEnumerable()
                                 where user.Field<string>("ID") == "Type"
                                 select user;
                // Writes every cell of the DATA table to standard output, one after another with
                // no separators.
                foreach (System.Data.DataRow dr in innertable.Rows)
                {
                    foreach (System.Data.DataColumn dc in innertable.Columns)
                        Console.Write(dr[dc]);
                }

                // Create a datatable for "Record"
                DataSet ds = new DataSet();
                // Gives ds a predefined "Record" table with a single string column before anything
                // is read into it.
                DataTable table2 = new DataTable("Record");
                table2.Columns.Add("col1", typeof(string));
                ds.Tables.Add(table2);

                // Create  StringReader
                StringReader theReader = new StringReader(responseBody);

                // With IgnoreSchema, ReadXml loads only data that fits tables and columns already
                // defined in ds. Anything in the reply that does not map onto the predefined table
                // is dropped.
                ds.ReadXml(theReader, XmlReadMode.IgnoreSchema);


                // Index 0 is the Email column and index 2 is Opened. Date, at index 1, keeps the
                // default width.
                dgOpened.Columns[0].Width = 540;
                dgOpened.Columns[2].Width = 53;
                sRead.Close();

            }


            catch (Exception ex)
            {
                // Nothing is rethrown. The user sees only the exception's message, and any grid
                // not yet bound keeps its earlier content.
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// Sends one query-stats request for the launch email, with site, list, password and host
        /// taken from the registry. It then walks the same DATA view three times, once for each
        /// event group, to fill the Opened, ClickThru and Sent grids. An exception in any walk
        /// skips the grids that follow it.
        /// </summary>
        private void loadall()
        {
            // CreateSubKey opens the key and creates it if it is absent. A missing value comes
            // back as null, and Convert.ToString turns it into an empty string, which then goes
            // into the request unchanged.
            RegistryKey reg = Registry.CurrentUser.CreateSubKey("SOFTWARE\\JalviLin\\");
            string SiteID = Convert.ToString(reg.GetValue("SiteID"));
            string MLID = Convert.ToString(reg.GetValue("MLID"));
            string PWD = Convert.ToString(reg.GetValue("PWD"));
            string FieldID = Convert.ToString(reg.GetValue("FieldID"));
            string WebSite = Convert.ToString(reg.GetValue("WebSite"));
            // The key is closed before the try, so nothing that fails in the request path leaves
            // it open.
            reg.Close();
            try
            {
                string responseBody;
                string[] arguments = Environment.GetCommandLineArgs();
                string FirstName = arguments[1];
                string LastName = arguments[2];
                string email = arguments[3];
                string City = arguments[4];
                string State = arguments[5];
                string Company = arguments[6];
                string Phone = arguments[7];
                // The whole XML request is URL-encoded once as the "input" form value. The email
                // is escaped for XML.
                string postData = "type=record&activity=query-stats&input=" + HttpUtility.UrlEncode("<DATASET><SITE_ID>" + SiteID + "</SITE_ID><MLID>" + MLID + "</MLID><DATA type=\"email\">" + SecurityElement.Escape(email) + "</DATA><DATA type=\"extra\" id=\"password\">" + PWD + "</DATA></DATASET>");

                // WebSite holds only the host. The scheme and the API path are fixed here.
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create("https://" + WebSite + "/API/mailing_list.html");
                request.Method = "POST"; request.UserAgent = "IE6.0"; request.ContentType = "application/x-www-form-urlencoded"; request.ContentLength = postData.Length;
                Stream streamOut = request.GetRequestStream(); streamOut.Write(Encoding.ASCII.GetBytes(postData), 0, postData.Length); streamOut.Close();
                request.Timeout = 60000;
                StreamReader sRead = new StreamReader(request.GetResponse().GetResponseStream());
                responseBody = sRead.ReadToEnd();
                // The whole body is read into responseBody before the reader is closed, so the
                // parsing below works only on the string.
                sRead.Close();
                DataSet resultDataSet = new DataSet();
                StringReader xmlSR = new StringReader(responseBody);
                resultDataSet.GetXml();
                resultDataSet.ReadXml(xmlSR);
                DataView MyListData = new DataView(resultDataSet.Tables["RECORD"]);
                DataView MyListData1 = new DataView(resultDataSet.Tables["DATA"]);

                DataTable mytable = new DataTable();
                mytable.Columns.Add("Email");
                mytable.Columns.Add("Date");
                mytable.Columns.Add("Opened");
                DataRow myrow = mytable.NewRow();
                // columnHeading keeps the last non-empty id, so rows that carry only a type count
                // toward the group whose header came before them. The variable is shared by all
                // three walks and is not reset, so a first row with an empty id inherits the
                // heading left by the previous walk.
                string columnHeading = "";
                for (int i = 0; i < MyListData1.Count; i++)
                {
                    // Example: the rows (id=open), (type=subject, value=Newsletter), (type=date,
                    // value=d), (type=frequency, value=2), (id=click) keep the heading "open" for
                    // the first four rows and produce one row: Newsletter, d, 2. The fifth row
                    // switches the heading to "click", so this walk ignores it.
                    if (MyListData1[i]["id"] + "" != "") columnHeading = MyListData1[i]["id"] + "";
                    if ((columnHeading ?? "") == "open")

                    {
                        // The header row itself also goes through the type checks below, but in
                        // this walk a header row whose type matches none of them sets nothing.
                        if (MyListData1[i]["id"] + "" == "open")
                        {
                            myrow = mytable.NewRow();
                        }
                        if (MyListData1[i]["type"] + "" == "subject")
                        {
                            myrow["Email"] = MyListData1[i].Row[2] + "";
                        }
                        if (MyListData1[i]["type"] + "" == "date")
                        {
                            myrow["Date"] = MyListData1[i].Row[2] + "";
                        }
                        if (MyListData1[i]["type"] + "" == "frequency")
                        {
                            myrow["Opened"] = MyListData1[i].Row[2] + "";
                            // An open row is stored only when its "frequency" arrives. A group
                            // without a frequency row never reaches the grid.
                            mytable.Rows.Add(myrow);
                        }
                    }
                }
                dgOpened.DataSource = mytable;
                // Widths are set after binding because the columns exist only once the DataSource
                // is set. Index 2 is Opened.
                dgOpened.Columns[0].Width = 540;
                dgOpened.Columns[2].Width = 53;

                // Get clicked data

                DataTable mytable1 = new DataTable();
                // The click table has four columns. Location is the last field expected in each
                // click group.
                mytable1.Columns.Add("Email");
                mytable1.Columns.Add("Date");
                mytable1.Columns.Add("Clicked");
                mytable1.Columns.Add("Location");
                DataRow myrow1 = mytable1.NewRow();
                for (int i = 0; i < MyListData1.Count; i++)
                {
                    if (MyListData1[i]["id"] + "" != "") columnHeading = MyListData1[i]["id"] + "";
                    if ((columnHeading ?? "") == "click")
                    {
                        // A "click" header row starts a new detached row. The rows after it carry
                        // that click's subject, date, frequency and location.
                        if (MyListData1[i]["id"] + "" == "click")
                        {
                            myrow1 = mytable1.NewRow();
                        }
                        if (MyListData1[i]["type"] + "" == "subject")
                        {
                            myrow1["Email"] = MyListData1[i].Row[2] + "";
                        }
                        if (MyListData1[i]["type"] + "" == "date")
                        {
                            myrow1["Date"] = MyListData1[i].Row[2] + "";
                        }
                        if (MyListData1[i]["type"] + "" == "frequency")
                        {
                            myrow1["Clicked"] = MyListData1[i].Row[2] + "";
                        }
                        if (MyListData1[i]["type"] + "" == "location")
                        {
                            myrow1["Location"] = MyListData1[i].Row[2] + "";
                            // A click is stored only when its location arrives. The frequency only
                            // sets Clicked, so a group without a location is dropped.
                            mytable1.Rows.Add(myrow1);
                        }
                    }

                }
                dgClicks.DataSource = mytable1;
                // Indexes 0, 2 and 3 are Email, Clicked and Location. Date keeps the default
                // width.
                dgClicks.Columns[0].Width = 200;
                dgClicks.Columns[2].Width = 68;
                dgClicks.Columns[3].Width = 342;

                // Sent emails
                DataTable mytable2 = new DataTable();
                mytable2.Columns.Add("Email");
              
                // The Sent table has just one column, the subject, stored under "Email".
                DataRow myrow2 = mytable2.NewRow();

                for (int i = 0; i < MyListData1.Count; i++)
                {
                    if (MyListData1[i]["id"] + "" != "") columnHeading = MyListData1[i]["id"] + "";
                    if ((columnHeading ?? "") == "sent")

                    {
                        // Unlike the open and click walks, the "sent" header row is kept out of
                        // the type checks by the else branch, so only the rows that follow it fill
                        // the row.
                        if (MyListData1[i]["id"] + "" == "sent")
                        {
                            myrow2 = mytable2.NewRow();
                        }
                        else
                        {
                            if (MyListData1[i]["type"] + "" == "subject")
                            {
                                myrow2["Email"] = MyListData1[i].Row[2] + "";
                                // The row is added when the subject arrives. A later "frequency"
                                // in the same group adds it only if it is not in the table yet.
                                mytable2.Rows.Add(myrow2);
                            }
                            else
                            {
                                // Dates are read past and not stored, because the Sent table has
                                // no date column.
                                if (MyListData1[i]["type"] + "" == "date")
                                {
                                }
                                else
                                {
                                    if (MyListData1[i]["type"] + "" == "frequency")
                                    {
                                        try
                                        {
                                            if (myrow2.RowState == DataRowState.Detached) mytable2.Rows.Add(myrow2);
                                        }
                                        catch (Exception ex)
                                        {
                                            MessageBox.Show(ex.Message);
                                            // The failure is shown at once, and the walk stops
                                            // with the rows gathered so far. The Sent grid is
                                            // still bound below.
                                            break;
                                        }
                                    }

                                }
                            }


                        }
                    }
                    
                }
                dgSent.DataSource = mytable2;
                // The single column is widened to 692 pixels, nearly the whole grid width of 753.
                dgSent.Columns[0].Width = 692;


            }


            catch (Exception ex)
            {
                // An exception here can come from any of the three walks, so grids that were bound
                // before it keep their new data.
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// Sends query-stats for one email with the site, list, password and host written in the
        /// code, and fills only the Opened grid. It uses the same heading walk as loadall: "open"
        /// starts a row, "subject" and "date" fill it, and "frequency" stores it.
        /// </summary>
        private void loadopens()
        {
            try
            {
                string postData = "type=list&activity=query-listdata&input=" + HttpUtility.UrlEncode("<DATASET><SITE_ID>SITE_ID_PLACEHOLDER</SITE_ID><DATA type=\"extra\" id=\"password\">PASSWORD_PLACEHOLDER</DATA></DATASET>");
                string email = "JDOE@mail.example";

                postData = "type=record&activity=query-stats&input=" + HttpUtility.UrlEncode("<DATASET><SITE_ID>SITE_ID_PLACEHOLDER</SITE_ID><MLID>MLID_PLACEHOLDER</MLID><DATA type=\"email\">" + email + "</DATA><DATA type=\"extra\" id=\"password\">PASSWORD_PLACEHOLDER</DATA></DATASET>");

                HttpWebRequest request = (HttpWebRequest)WebRequest.Create("https://www.elabs6.com/API/mailing_list.html");
                request.Method = "POST"; request.UserAgent = "IE6.0"; request.ContentType = "application/x-www-form-urlencoded"; request.ContentLength = postData.Length;
                Stream streamOut = request.GetRequestStream(); streamOut.Write(Encoding.ASCII.GetBytes(postData), 0, postData.Length); streamOut.Close();
                request.Timeout = 60000;
                StreamReader sRead = new StreamReader(request.GetResponse().GetResponseStream());
                // The body is read in full and the reader closed before parsing, so a parse
                // failure leaves no open stream.
                string responseBody = sRead.ReadToEnd();
                sRead.Close();
                DataSet resultDataSet = new DataSet();

                StringReader xmlSR = new StringReader(responseBody);
                resultDataSet.GetXml();
                resultDataSet.ReadXml(xmlSR);
                DataView MyListData = new DataView(resultDataSet.Tables["RECORD"]);
                DataView MyListData1 = new DataView(resultDataSet.Tables["DATA"]);


                DataTable mytable = new DataTable();
                mytable.Columns.Add("Email");
                mytable.Columns.Add("Date");
                mytable.Columns.Add("Opened");
                DataRow myrow = mytable.NewRow();
                string columnHeading = "";
                for (int i = 0; i < MyListData1.Count; i++)
                {
                    if (MyListData1[i]["id"] + "" != "") columnHeading = MyListData1[i]["id"] + "";
                    // Rows under any other heading (click, sent, and so on) are skipped, while the
                    // rows of an open group keep passing this check until the next non-empty id.
                    if ((columnHeading ?? "") == "open")

                    {
                        if (MyListData1[i]["id"] + "" == "open")
                        {
                            myrow = mytable.NewRow();
                        }
                        if (MyListData1[i]["type"] + "" == "subject")
                        {
                            myrow["Email"] = MyListData1[i].Row[2] + "";
                        }
                        if (MyListData1[i]["type"] + "" == "date")
                        {
                            myrow["Date"] = MyListData1[i].Row[2] + "";
                        }
                        if (MyListData1[i]["type"] + "" == "frequency")
                        {
                            myrow["Opened"] = MyListData1[i].Row[2] + "";
                            // Storing happens on "frequency". A second frequency in the same group
                            // would add the same DataRow again, which throws and ends the method
                            // in the catch.
                            mytable.Rows.Add(myrow);
                        }
                    }

                }
                dgOpened.DataSource = mytable;
                // The widths need the columns that the DataSource binding has just created. Index
                // 0 is Email and index 2 is Opened.
                dgOpened.Columns[0].Width = 540;
                dgOpened.Columns[2].Width = 53;

            }


            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Same request as loadopens, but it keeps only the rows under a "click" heading and fills
        /// the four-column ClickThru grid.
        /// </summary>
        private void loadClicks()
        {
            try
            {
                string postData = "type=list&activity=query-listdata&input=" + HttpUtility.UrlEncode("<DATASET><SITE_ID>SITE_ID_PLACEHOLDER</SITE_ID><DATA type=\"extra\" id=\"password\">PASSWORD_PLACEHOLDER</DATA></DATASET>");
                string email = "JDOE@mail.example";

                postData = "type=record&activity=query-stats&input=" + HttpUtility.UrlEncode("<DATASET><SITE_ID>SITE_ID_PLACEHOLDER</SITE_ID><MLID>MLID_PLACEHOLDER</MLID><DATA type=\"email\">" + email + "</DATA><DATA type=\"extra\" id=\"password\">PASSWORD_PLACEHOLDER</DATA></DATASET>");

                HttpWebRequest request = (HttpWebRequest)WebRequest.Create("https://www.elabs6.com/API/mailing_list.html");
                request.Method = "POST"; request.UserAgent = "IE6.0"; request.ContentType = "application/x-www-form-urlencoded"; request.ContentLength = postData.Length;
                Stream streamOut = request.GetRequestStream(); streamOut.Write(Encoding.ASCII.GetBytes(postData), 0, postData.Length); streamOut.Close();
                request.Timeout = 60000;
                StreamReader sRead = new StreamReader(request.GetResponse().GetResponseStream());
                string responseBody = sRead.ReadToEnd();
                sRead.Close();
                DataSet resultDataSet = new DataSet();

                StringReader xmlSR = new StringReader(responseBody);
                resultDataSet.GetXml();
                resultDataSet.ReadXml(xmlSR);
                DataView MyListData = new DataView(resultDataSet.Tables["RECORD"]);
                DataView MyListData1 = new DataView(resultDataSet.Tables["DATA"]);


                DataTable mytable = new DataTable();
                mytable.Columns.Add("Email");
                mytable.Columns.Add("Date");
                mytable.Columns.Add("Clicked");
                mytable.Columns.Add("Location");
                DataRow myrow = mytable.NewRow();
                string columnHeading = "";
                for (int i = 0; i < MyListData1.Count; i++)
                {
                    if (MyListData1[i]["id"] + "" != "") columnHeading = MyListData1[i]["id"] + "";
                    if ((columnHeading ?? "") == "click")
                    {
                        // A "click" header row starts a new row. The subject, date, frequency and
                        // location rows that follow fill it.
                        if (MyListData1[i]["id"] + "" == "click")
                        {
                            myrow = mytable.NewRow();
                        }
                        if (MyListData1[i]["type"] + "" == "subject")
                        {
                            myrow["Email"] = MyListData1[i].Row[2] + "";
                        }
                        if (MyListData1[i]["type"] + "" == "date")
                        {
                            myrow["Date"] = MyListData1[i].Row[2] + "";
                        }
                        if (MyListData1[i]["type"] + "" == "frequency")
                        {
                            myrow["Clicked"] = MyListData1[i].Row[2] + "";
                        }
                        if (MyListData1[i]["type"] + "" == "location")
                        {
                            myrow["Location"] = MyListData1[i].Row[2] + "";
                            // A click is stored only when its location arrives. Until then the
                            // fields set so far stay on the detached row.
                            mytable.Rows.Add(myrow);
                        }
                    }

                }

                dgClicks.DataSource = mytable;
              
                // Column 1, Date, keeps the default width. Index 3 is Location and gets the widest
                // column.
                dgClicks.Columns[0].Width = 200;
                dgClicks.Columns[2].Width = 68;
                dgClicks.Columns[3].Width = 342;

            }


            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// Same request as loadopens, but it keeps only the rows under a "sent" heading and fills
        /// the single-column Sent grid with the subjects.
        /// </summary>
        private void loadSent()
        {
            try
            {
                string postData = "type=list&activity=query-listdata&input=" + HttpUtility.UrlEncode("<DATASET><SITE_ID>SITE_ID_PLACEHOLDER</SITE_ID><DATA type=\"extra\" id=\"password\">PASSWORD_PLACEHOLDER</DATA></DATASET>");
                string email = "JDOE@mail.example";

                postData = "type=record&activity=query-stats&input=" + HttpUtility.UrlEncode("<DATASET><SITE_ID>SITE_ID_PLACEHOLDER</SITE_ID><MLID>MLID_PLACEHOLDER</MLID><DATA type=\"email\">" + email + "</DATA><DATA type=\"extra\" id=\"password\">PASSWORD_PLACEHOLDER</DATA></DATASET>");

                HttpWebRequest request = (HttpWebRequest)WebRequest.Create("https://www.elabs6.com/API/mailing_list.html");
                request.Method = "POST"; request.UserAgent = "IE6.0"; request.ContentType = "application/x-www-form-urlencoded"; request.ContentLength = postData.Length;
                Stream streamOut = request.GetRequestStream(); streamOut.Write(Encoding.ASCII.GetBytes(postData), 0, postData.Length); streamOut.Close();
                request.Timeout = 60000;
                StreamReader sRead = new StreamReader(request.GetResponse().GetResponseStream());
                string responseBody = sRead.ReadToEnd();
                sRead.Close();
                DataSet resultDataSet = new DataSet();

                StringReader xmlSR = new StringReader(responseBody);
                resultDataSet.GetXml();
                resultDataSet.ReadXml(xmlSR);
                DataView MyListData = new DataView(resultDataSet.Tables["RECORD"]);
                DataView MyListData1 = new DataView(resultDataSet.Tables["DATA"]);


                DataTable mytable = new DataTable();
                mytable.Columns.Add("Email");

                DataRow myrow = mytable.NewRow();
                string columnHeading = "";
                for (int i = 0; i < MyListData1.Count; i++)
                {
                    if (MyListData1[i]["id"] + "" != "") columnHeading = MyListData1[i]["id"] + "";
                    if ((columnHeading ?? "") == "sent")

                    {
                        // The header row starts a new row and is kept out of the type checks by
                        // the else branch.
                        if (MyListData1[i]["id"] + "" == "sent")
                        {
                            myrow = mytable.NewRow();
                        }
                        else
                        {
                            if (MyListData1[i]["type"] + "" == "subject")
                            {
                                myrow["Email"] = MyListData1[i].Row[2] + "";
                                // Same add-on-subject rule as in loadall. "frequency" adds the row
                                // only if the subject has not.
                                mytable.Rows.Add(myrow);
                            }
                            else
                            {
                                // Dates under a sent heading are skipped, because the table has no
                                // date column.
                                if (MyListData1[i]["type"] + "" == "date")
                                {
                                }
                                else
                                {
                                    if (MyListData1[i]["type"] + "" == "frequency")
                                    {
                                        try
                                        {
                                            if (myrow.RowState == DataRowState.Detached) mytable.Rows.Add(myrow);
                                        }
                                        catch (Exception ex)
                                        {
                                            MessageBox.Show(ex.Message);
                                            // The error is shown and the walk stops. The rows
                                            // gathered so far are still bound to the grid below.
                                            break;
                                        }
                                    }

                                }
                            }


                        }
                    }

                }
                dgSent.DataSource = mytable;
                // The widths need the column that the binding has just created.
                dgSent.Columns[0].Width = 692;


            }


            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// Fills the status, joined, email, phone, company and segment labels from the contact's
        /// record on the list service (query-data). If the reply has no DATA rows, it offers to add
        /// the contact and closes this window.
        /// </summary>
        private void loadinfo()
        {
            // Missing values come back as empty strings through Convert.ToString. FieldID decides
            // which DATA row fills the segment box.
            RegistryKey reg = Registry.CurrentUser.CreateSubKey("SOFTWARE\\JalviLin\\");
            string SiteID = Convert.ToString(reg.GetValue("SiteID"));
            string MLID = Convert.ToString(reg.GetValue("MLID"));
            string PWD = Convert.ToString(reg.GetValue("PWD"));
            string FieldID = Convert.ToString(reg.GetValue("FieldID"));
            string WebSite = Convert.ToString(reg.GetValue("WebSite"));
            reg.Close();
            try
            {

                string responseBody;
               
                // With fewer than seven user arguments, the indexing throws before any label
                // changes, and only the catch's message is shown.
                string[] arguments = Environment.GetCommandLineArgs();
                string FirstName = arguments[1];
                string LastName = arguments[2];
                string email = arguments[3];
                string City = arguments[4];
                string State = arguments[5];
                string Company = arguments[6];
                string Phone = arguments[7];
                lblFirstName.Text = FirstName;
                lblLastName.Text = LastName;
                lblEmail.Text = email;
                lblCity.Text = City;
                lblState.Text = State;
                lblCompany.Text = Company;
                lblPhone.Text = Phone;

                // The query is by the email passed at launch. The labels are filled from the
                // arguments first, so they show something even if the lookup fails. The email is
                // escaped for XML.
                string postData = "type=record&activity=query-data&input=" + HttpUtility.UrlEncode("<DATASET><SITE_ID>" + SiteID + "</SITE_ID><MLID>" + MLID + "</MLID><DATA type=\"email\">" + SecurityElement.Escape(email) + "</DATA><DATA type=\"extra\" id=\"password\">" + PWD + "</DATA></DATASET>");

                HttpWebRequest request = (HttpWebRequest)WebRequest.Create("https://" + WebSite + "/API/mailing_list.html");
                request.Method = "POST"; request.UserAgent = "IE6.0"; request.ContentType = "application/x-www-form-urlencoded"; request.ContentLength = postData.Length;
                Stream streamOut = request.GetRequestStream(); streamOut.Write(Encoding.ASCII.GetBytes(postData), 0, postData.Length); streamOut.Close();
                request.Timeout = 60000;
                StreamReader sRead = new StreamReader(request.GetResponse().GetResponseStream());
                responseBody = sRead.ReadToEnd();
                sRead.Close();
                DataSet resultDataSet = new DataSet();
                StringReader xmlSR = new StringReader(responseBody);
                resultDataSet.GetXml();
                // ReadXml builds the DATA table, whose rows are matched by their "id" column
                // below, with the value read from column 2.
                resultDataSet.ReadXml(xmlSR);
                DataView MyListData = new DataView(resultDataSet.Tables["RECORD"]);
                DataView MyListData1 = new DataView(resultDataSet.Tables["DATA"]);


                DataTable mytable = new DataTable();
                // An empty DATA table means the contact was not found on the list. Yes opens the
                // add-contact form; the window closes after the message in either branch.
                if (MyListData1.Count == 0)
                {
                    DialogResult result1 = MessageBox.Show("Contact Email was not found in Constant COntact. Add it?", "JalviLin", MessageBoxButtons.YesNo);
                    if (result1 == DialogResult.Yes)
                    {
                        // Hiding the form first leaves only the add-contact dialog visible.
                        // ShowDialog blocks until that dialog closes, and then this form is
                        // closed.
                        Hide();
                        AddContact CCEdit = new AddContact();
                        CCEdit.ShowDialog();
                        this.Close();

                    }
                    else
                    {
                        // Close does not return from the method. The loop below then runs over
                        // zero rows, so no label changes.
                        this.Close();
                    }


                }
                // Each DATA row is matched by id, and a later row wins when two ids feed the same
                // label. Example: a "state" row with "Active" followed by a "trashed" row with
                // "Removed" leaves the status label showing "Removed".
                for (int i = 0; i < MyListData1.Count; i++)
                {
                    if (MyListData1[i]["id"] + "" == "state")
                    {
                        lblStatus.Text = MyListData1[i].Row[2] + "";
                    }
                    if (MyListData1[i]["id"] + "" == "joindate")
                    {
                        lblJoined.Text = MyListData1[i].Row[2] + "";
                    }
                    if (MyListData1[i]["id"] + "" == "trashed")
                    {
                        lblStatus.Text = MyListData1[i].Row[2] + "";
                    }
                    if (MyListData1[i]["id"] + "" == "email")
                    {
                        lblEmail.Text = MyListData1[i].Row[2] + "";
                    }
                    if (MyListData1[i]["id"] + "" == "9") //phone
                    {
                        lblPhone.Text = MyListData1[i].Row[2] + "";
                    }
                    // 14 is also the id that Update_Click writes Company under, so the label
                    // round-trips through the same field.
                    if (MyListData1[i]["id"] + "" == "14") //company
                    {
                        lblCompany.Text = MyListData1[i].Row[2] + "";
                    }
                    // If FieldID is empty, this matches any row whose id is empty, so a type-only
                    // row would set the segment box.
                    if (MyListData1[i]["id"] + "" == FieldID)
                    {
                        lblSegment.Text = MyListData1[i].Row[2] + "";
                    }
                }

            }


            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Runs the same open-stats query and walk as loaddata, for an email written in the code,
        /// and binds the Opened grid. button1 is created hidden, so a click reaches this handler
        /// only if the button is made visible.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)

        {
            try
            {
                string postData = "type=list&activity=query-listdata&input=" + HttpUtility.UrlEncode("<DATASET><SITE_ID>SITE_ID_PLACEHOLDER</SITE_ID><DATA type=\"extra\" id=\"password\">PASSWORD_PLACEHOLDER</DATA></DATASET>");
                string responseBody;
                string email = "jdoe@mail.example";

                postData = "type=record&activity=query-stats&input=" + HttpUtility.UrlEncode("<DATASET><SITE_ID>SITE_ID_PLACEHOLDER</SITE_ID><MLID>MLID_PLACEHOLDER</MLID><DATA type=\"email\">" + email + "</DATA><DATA type=\"extra\" id=\"password\">PASSWORD_PLACEHOLDER</DATA></DATASET>");

                HttpWebRequest request = (HttpWebRequest)WebRequest.Create("https://www.elabs6.com/API/mailing_list.html");
                request.Method = "POST"; request.UserAgent = "IE6.0"; request.ContentType = "application/x-www-form-urlencoded"; request.ContentLength = postData.Length;
                Stream streamOut = request.GetRequestStream(); streamOut.Write(Encoding.ASCII.GetBytes(postData), 0, postData.Length); streamOut.Close();
                request.Timeout = 60000;
                StreamReader sRead = new StreamReader(request.GetResponse().GetResponseStream());
                responseBody = sRead.ReadToEnd();
                DataSet resultDataSet = new DataSet();
                StringReader xmlSR = new StringReader(responseBody);
                resultDataSet.GetXml();
                resultDataSet.ReadXml(xmlSR);
                DataView MyListData = new DataView(resultDataSet.Tables["RECORD"]);
                DataView MyListData1 = new DataView(resultDataSet.Tables["DATA"]);
                string[] columnnames = new string[] { };
                string[] avoid = new string[] { };


                DataTable mytable = new DataTable();
                mytable.Columns.Add("Email");
                mytable.Columns.Add("Date");
                // The count column is named "Open" here, so the grid header differs from the
                // "Opened" built in loaddata.
                mytable.Columns.Add("Open");
                DataRow myrow = mytable.NewRow();

                for (int i = 0; i < MyListData1.Count; i++)
                {

                    // Reaching the first "click" header ends the open events in the reply, so the
                    // walk stops.
                    if (MyListData1[i]["id"] + "" == "click")
                    {

                        break;
                    }
                    else
                    {
                        if (MyListData1[i]["id"] + "" == "open")
                        {
                            myrow = mytable.NewRow();
                        }
                        else
                        {

                            if (MyListData1[i]["type"] + "" == "subject")
                            {
                                myrow["Email"] = MyListData1[i].Row[2] + "";


                            }
                            else
                            {
                                if (MyListData1[i]["type"] + "" == "date")
                                {
                                    myrow["Date"] = MyListData1[i].Row[2] + "";

                                }
                                else
                                {
                                    if (MyListData1[i]["type"] + "" == "frequency")
                                    {
                                        myrow["Open"] = MyListData1[i].Row[2] + "";

                                        try
                                        {
                                            // Adding a row that is already in the table throws.
                                            // The catch then ends the walk and keeps the rows
                                            // added so far.
                                            mytable.Rows.Add(myrow);
                                        }
                                        catch (Exception ex)
                                        {
                                            break;
                                        }
                                    }

                                }
                            }


                        }





                    }

                }
                // Tables[1] requires at least two inferred tables. With fewer, the lookup throws
                // and the method ends in the outer catch.
                DataTable table = resultDataSet.Tables[1];
                foreach (System.Data.DataRow row1 in table.Rows)
                {
                    
                }

                DataTable innertable = resultDataSet.Tables["DATA"];
                DataSet myset = new DataSet();



                dgOpened.DataSource = mytable;
                var orderUsers = from user in innertable.AsEnumerable()
                                 where user.Field<string>("ID") == "Type"
                                 select user;
                foreach (System.Data.DataRow dr in innertable.Rows)
                {
                    foreach (System.Data.DataColumn dc in innertable.Columns)
                        Console.Write(dr[dc]);
                }

                // Create a datatable for "Record"
                DataSet ds = new DataSet();
                DataTable table2 = new DataTable("Record");
                table2.Columns.Add("col1", typeof(string));
                ds.Tables.Add(table2);

                // Create  StringReader
                StringReader theReader = new StringReader(responseBody);

                // IgnoreSchema reads only data that matches the predefined "Record" table, and
                // drops everything else in the reply.
                ds.ReadXml(theReader, XmlReadMode.IgnoreSchema);

               
                sRead.Close();

            }


            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Calls getDetails with the SiteID as user name and PWD as password, then shows the raw
        /// result string, status prefix included. button2 is created hidden.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            string MyKey = "API_KEY_PLACEHOLDER";
            RegistryKey reg = Registry.CurrentUser.CreateSubKey("SOFTWARE\\JalviLin\\");
            string mUser = Convert.ToString(reg.GetValue("SiteID"));
            string mPass = Convert.ToString(reg.GetValue("PWD"));
            reg.Close();
            string result = getDetails(MyKey, mUser, mPass, "4", "test");
            System.Windows.Forms.MessageBox.Show(result);
        }

        private void dataSet11BindingSource_CurrentChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Fills the labels from the launch arguments and looks the email up on the contacts
        /// service. It then loads four event lists, in the order sends, opens, clicks and forwards,
        /// into the grids. Either early return after the lookup leaves all four grids unbound.
        /// </summary>
        private void LoadCC()
        {
            // Email starts empty, so a lookup still runs when the arguments are missing: it
            // queries by an empty email instead of a null one.
            string Email = "";
            try
            {

                // With too few arguments the indexing throws partway through. The empty catch
                // keeps the labels already set, the others keep their designer text, and the
                // lookup goes on with whatever Email holds by then.
                string[] arguments = Environment.GetCommandLineArgs();
                string FirstName = arguments[1];
                string LastName = arguments[2];
              Email = arguments[3];
                string City = arguments[4];
                string State = arguments[5];
                string Company = arguments[6];
                string Phone = arguments[7];
                lblFirstName.Text = FirstName;
                lblLastName.Text = LastName;
                lblEmail.Text = Email;
                lblCity.Text = City;
                lblState.Text = State;
                lblCompany.Text = Company;
                lblPhone.Text = Phone;
            }
            catch
            {
            }
            string MyKey = "API_KEY_PLACEHOLDER";
            RegistryKey reg = Registry.CurrentUser.CreateSubKey("SOFTWARE\\JalviLin\\");
           
            // SiteID serves as the account user name here. getUserID and getDetails combine it
            // with the API key into the Basic credential.
            string username = Convert.ToString(reg.GetValue("SiteID"));
            string password = Convert.ToString(reg.GetValue("PWD"));
            reg.Close();
            string xmlcontactinfo = getUserID(MyKey, username,password, Email);
            
            // getUserID prefixes the body with the status code and status description. For a
            // normal reply both render as "OK", so the prefix is "OKOK" and Substring(4) leaves
            // only the XML. A failure string from getUserID is shown instead, and the window
            // opens with the launch values alone.
            if (!xmlcontactinfo.StartsWith("OK"))
            {
                MessageBox.Show(xmlcontactinfo);
                return;
            }
            xmlcontactinfo = xmlcontactinfo.Substring(4);
           XmlDocument doc = new XmlDocument();

            doc.LoadXml(xmlcontactinfo);
            // GetElementsByTagName searches the whole document by name, so each list holds every
            // element with that name, wherever it appears in the reply.
            XmlNodeList statusNodes = doc.GetElementsByTagName("Status");
            XmlNodeList confirmed = doc.GetElementsByTagName("Confirmed");
            XmlNodeList joinedNodes = doc.GetElementsByTagName("OptInTime");

            // A reply without a contact means none matches the email; the window then shows
            // the launch values alone.
            if (statusNodes.Count == 0)
            {
                MessageBox.Show("Contact Email was not found.");
                return;
            }
            // The first match of each name is taken, which is the contact's own value when the
            // reply holds a single contact.
            lblJoined.Text = joinedNodes[0].InnerText + "";
            lblStatus.Text = statusNodes[0].InnerText;
            lblConfirmed.Text = confirmed[0].InnerText;
           


            DataSet allinfo = new DataSet();
            StringReader xmlc = new StringReader(xmlcontactinfo);
         
            allinfo.GetXml();
            // The same XML is loaded into a DataSet as well, so the "entry" elements become a
            // table with an inferred "id" column.
            allinfo.ReadXml(xmlc);
            DataView MyListData2 = new DataView(allinfo.Tables["entry"]);
            DataTable mytable = new DataTable();
            DataTable mytable1 = new DataTable();
            DataTable mytable2 = new DataTable();
           
            DataTable mytable3 = new DataTable();
            // The first "entry" row holds the contact's link, which is the base of every event URL
            // built in getDetails. A reply without a contact has returned above.
            string myid = MyListData2[0]["id"] + "";
            // The event URLs in getDetails start from this link, and the credentials there are
            // registered under an https prefix. Switching the scheme keeps every event request on
            // TLS and within that prefix.
            myid = myid.Replace("http:", "https:");
            // sends past.

            mytable.Clear();
            mytable.Columns.Add("Email");
            mytable.Columns.Add("Sent");

            // getDetails appends "/events/sends" to the contact link, so this fetches the
            // contact's sent-mail events.
            string response = getDetails(MyKey,username,password, myid, "sends"); //Get trancripts sent
            // Same four-character "OKOK" prefix as the contact lookup, here added by getDetails. A
            // failure string makes LoadXml throw; each parse is wrapped to show the message and
            // leave that grid empty.
            response = response.Substring(4);
            XmlDocument doc2 = new XmlDocument();
            try
            {
                doc2.LoadXml(response);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            
          
            XmlNodeList thename = doc2.GetElementsByTagName("Name");
            XmlNodeList thedate = doc2.GetElementsByTagName("EventTime");
            // The Name and EventTime lists are paired by index, so the i-th name goes with the
            // i-th time. With two events, Name has two entries and EventTime has two, which gives
            // two rows.
            for (int i = 0; i < thename.Count; i++)
            {
                DataRow newrow = mytable.NewRow();
                newrow["Email"] = thename[i].InnerText + "";
                newrow["Sent"] = thedate[i].InnerText + "";
                mytable.Rows.Add(newrow);
            }
            dgSent.DataSource = mytable;
            // The widths need the columns the binding has just made. Index 0 holds the names,
            // index 1 the times.
            dgSent.Columns[0].Width = 540;
            dgSent.Columns[1].Width = 170;

            // The reply is handled like the sends: the four-character status prefix is cut off, it
            // is parsed, and Name is paired with EventTime by index.
            response = getDetails(MyKey,username,password, myid, "opens"); //Get opens
            response = response.Substring(4);
            doc2 = new XmlDocument();
            try
            {
                doc2.LoadXml(response);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }


            thename = doc2.GetElementsByTagName("Name");
            thedate = doc2.GetElementsByTagName("EventTime");
            mytable1.Clear();
            mytable1.Columns.Add("Email");
            mytable1.Columns.Add("Opened");
            for (int i = 0; i < thename.Count; i++)
            {
                DataRow newrow = mytable1.NewRow();
                newrow["Email"] = thename[i].InnerText + "";
                newrow["Opened"] = thedate[i].InnerText + "";
                mytable1.Rows.Add(newrow);
            }
            // Binding replaces the Opened grid's content with this two-column table.
            dgOpened.DataSource = mytable1;
            dgOpened.Columns[0].Width = 540;
            dgOpened.Columns[1].Width = 150;

            //clicks Details
            response = getDetails(MyKey,username,password, myid, "clicks"); //linkclick
            response = response.Substring(4);

            doc2 = new XmlDocument();
            try
            {
                doc2.LoadXml(response);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }


            thename = doc2.GetElementsByTagName("Name");
            // LinkUrl is paired with Name and EventTime by the same index, so each click row takes
            // the link of the same event.
            XmlNodeList theurl = doc2.GetElementsByTagName("LinkUrl");
            thedate = doc2.GetElementsByTagName("EventTime");
            mytable2.Clear();
            mytable2.Columns.Add("Email");
            mytable2.Columns.Add("LinkURL");
            mytable2.Columns.Add("Date");
            for (int i = 0; i < thename.Count; i++)
            {
                DataRow newrow = mytable2.NewRow();
                newrow["Email"] = thename[i].InnerText + "";
                newrow["LinkURL"] = theurl[i].InnerText + "";
                newrow["Date"] = thedate[i].InnerText + "";
                mytable2.Rows.Add(newrow);
            }
            // Three columns: Email at 240, LinkURL at 320 and Date at 150 pixels.
            dgClicks.DataSource = mytable2;
            dgClicks.Columns[0].Width = 240;
            dgClicks.Columns[1].Width = 320;
            dgClicks.Columns[2].Width = 150;



            //Foward Details
            response = getDetails(MyKey,username,password, myid, "forwards"); //Get Forwarded mails
            // The four-character prefix is cut off, as for the other event replies.
            response = response.Substring(4);
           
             xmlc = new StringReader(response);

            doc2 = new XmlDocument();
            try
            {
                doc2.LoadXml(response);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }


            // Forward events are paired by index the same way, with the event time stored under
            // "Forward".
            thename = doc2.GetElementsByTagName("Name");
            thedate = doc2.GetElementsByTagName("EventTime");
            mytable3.Clear();
            mytable3.Columns.Add("Email");
            mytable3.Columns.Add("Forward");
            for (int i = 0; i < thename.Count; i++)
            {
                DataRow newrow = mytable3.NewRow();
                newrow["Email"] = thename[i].InnerText + "";
                newrow["Forward"] = thedate[i].InnerText + "";
                mytable3.Rows.Add(newrow);
            }
            dgForwards.DataSource = mytable3;
            dgForwards.Columns[0].Width = 540;
            // Column 1 holds the forward time. The widths repeat those of the Sent grid.
            dgForwards.Columns[1].Width = 170;

        }

        /// <summary>
        /// Looks a contact up by email on the contacts service. It returns the status code, status
        /// description and body joined into one string. Failures come back as text starting with
        /// "WebExecption" or "General Exception" rather than as exceptions, which is why LoadCC
        /// tests for the "OK" prefix.
        /// </summary>
        public static String getUserID(string APIKey, string myUsername, string myPassword, string email)
        {
            CredentialCache myCreds = new CredentialCache();
            // Basic credentials are registered under the account's URI prefix, with the user name
            // formed as the API key and account name joined by "%". CredentialCache supplies them
            // to any request under that prefix, including this contacts query.
            myCreds.Add(new System.Uri("https://" + ApiHost + "/ws/customers/" + myUsername), "Basic", new System.Net.NetworkCredential(APIKey + "%" + myUsername, myPassword));
            
            // EscapeDataString percent-encodes the email for the query string, and a null email
            // becomes an empty query value.
            WebRequest myRq = WebRequest.Create("https://" + ApiHost + "/ws/customers/" + myUsername + "/contacts?email=" + Uri.EscapeDataString(email ?? ""));
            // Sets the Expect100Continue property for all WebRequest objects to true
            ServicePointManager.Expect100Continue = true;
            // These ServicePointManager settings apply to the whole process, so they also govern
            // later requests from the other methods, including the list-service posts.
            ServicePointManager.DefaultConnectionLimit = 9999;
            // TLS 1.2 is set before GetResponse, so the connection opened for this request uses
            // it.
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
            myRq.Credentials = myCreds;
            try
            {
                HttpWebResponse myRsp = (HttpWebResponse)myRq.GetResponse();
                StreamReader sr = new StreamReader(myRsp.GetResponseStream());

                // StatusCode is an enum and renders by name, for example "OK" for 200. With the
                // description "OK", the prefix is the four characters that LoadCC removes.
                string sXML = myRsp.StatusCode + myRsp.StatusDescription + sr.ReadToEnd();
                sr.Close();
                myRsp.Close();
                return sXML;

            }
            catch (WebException webEx)
            {
                // The WebException's status and message go back as the result string, which is not
                // XML and does not start with "OK".
                return "WebExecption: " + webEx.Status + "\n" + webEx.Message;
            }
            catch (Exception exGen)
            {
                return "General Exception: " + exGen.Message;
            }
        }

        /// <summary>
        /// Fetches any full URL given as ID, with the same account credentials. It returns the same
        /// status-plus-body string and the same failure strings as getUserID.
        /// </summary>
        public static String getUserInfo(string APIKey, string myUsername, string myPassword, string ID)
        {
            CredentialCache myCreds = new CredentialCache();
          

            myCreds.Add(new System.Uri("https://" + ApiHost + "/ws/customers/" + myUsername), "Basic", new System.Net.NetworkCredential(APIKey + "%" + myUsername, myPassword));

            // ID must be an absolute URL under the registered https prefix for the cached
            // credentials to be sent.
            WebRequest myRq = WebRequest.Create(ID);
            // Sets the Expect100Continue property for all WebRequest objects to true
            ServicePointManager.Expect100Continue = true;
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
            ServicePointManager.DefaultConnectionLimit = 9999;
            myRq.Credentials = myCreds;
            try
            {
                HttpWebResponse myRsp = (HttpWebResponse)myRq.GetResponse();
                StreamReader sr = new StreamReader(myRsp.GetResponseStream());

                string sXML = myRsp.StatusCode + myRsp.StatusDescription + sr.ReadToEnd();
                sr.Close();
                myRsp.Close();
                return sXML;

            }
            catch (WebException webEx)
            {
                return "WebExecption: " + webEx.Status + "\n" + webEx.Message;
            }
            catch (Exception exGen)
            {
                return "General Exception: " + exGen.Message;
            }
        }

        /// <summary>
        /// Fetches ID + "/events/" + MyType. For example, a contact link ending in /contacts/12
        /// with "opens" gives .../contacts/12/events/opens. The body is parsed as XML and written
        /// back out through InnerXml, so the text after the status prefix is well-formed XML. A
        /// body that is not XML ends in the General Exception branch.
        /// </summary>
        public static string getDetails(string APIKey, string myUsername, string myPassword, string ID, string MyType)
        {

            CredentialCache myCreds = new CredentialCache();
            // The credentials are registered for the account's https prefix, so they go only to
            // event URLs under that prefix. That is why LoadCC switches the contact link to https.
            myCreds.Add(new System.Uri("https://" + ApiHost + "/ws/customers/" + myUsername), "Basic", new System.Net.NetworkCredential(APIKey + "%" + myUsername, myPassword));
            string myurl = ID + "/events/" + MyType;
            WebRequest myRq = WebRequest.Create(myurl);
            
            myRq.Credentials = myCreds;
            try
            {
                // The same process-wide settings as in getUserID, applied here inside the try and
                // before the response is requested.
                ServicePointManager.Expect100Continue = true;
                ServicePointManager.DefaultConnectionLimit = 9999;
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
                HttpWebResponse myRsp = (HttpWebResponse)myRq.GetResponse();
                StreamReader sr = new StreamReader(myRsp.GetResponseStream()); 
                XmlDocument replyDoc = new XmlDocument();

                // The response stream is read straight into the XmlDocument. The result is built
                // from the parsed document, not from raw text.
                replyDoc.Load(myRsp.GetResponseStream());
                // The prefix is the same status code and description as in getUserID, for example
                // "OKOK", which LoadCC strips with Substring(4).
                string sXML = myRsp.StatusCode + myRsp.StatusDescription + replyDoc.InnerXml;

                sr.Close();
                myRsp.Close();
                return sXML;

            }
            catch (WebException webEx)
            {
                return "WebExecption: " + webEx.Status + "\n" + webEx.Message;
            }
            catch (Exception exGen)
            {
                return "General Exception: " + exGen.Message;
            }
        }

        private void dataGrid1_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {

        }

        private void dataGridView1_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {

        }

        private void label12_Click(object sender, EventArgs e)
        {

        }

        private void lblLastName_Click(object sender, EventArgs e)
        {

        }

        private void label5_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Reads the current label texts, which LoadCC or loadinfo filled, and posts them as an
        /// update of the record for the shown email. The Update button is created hidden, so the
        /// handler runs only if the button is made visible.
        /// </summary>
        private void Update_Click(object sender, EventArgs e)
        {
            string  postData, responseBody;
            string FirstName = lblFirstName.Text;
            string LastName = lblLastName.Text;
            string email = lblEmail.Text;
            string City = lblCity.Text;
            string State = lblState.Text;
            string Company = lblCompany.Text;
            string Phone = lblPhone.Text;
            string Segment = lblSegment.Text;
            // An empty registry value becomes an empty string, which is escaped and sent
            // unchanged.
            RegistryKey reg = Registry.CurrentUser.CreateSubKey("SOFTWARE\\JalviLin\\");
            string SiteID = Convert.ToString(reg.GetValue("SiteID"));
            string MLID = Convert.ToString(reg.GetValue("MLID"));
            string PWD = Convert.ToString(reg.GetValue("PWD"));
            string FieldID = Convert.ToString(reg.GetValue("FieldID"));
            string WebSite = Convert.ToString(reg.GetValue("WebSite"));
            reg.Close();

            // The update sends the current label texts back as demographic fields. The segment
            // goes under the registry field ID, and fixed IDs are used for first name, last name
            // and company. The status label goes back as the "state" extra. Each value is escaped
            // for XML.
            postData = "type=record&activity=update&input=" + HttpUtility.UrlEncode(
                "<DATASET><SITE_ID>" + SecurityElement.Escape(SiteID) + "</SITE_ID>" +
                "<MLID>" + SecurityElement.Escape(MLID) + "</MLID>" +
                   "<DATA type=\"email\">" + SecurityElement.Escape(email) + "</DATA>" +
                "<DATA type=\"demographic\" id=\"" + SecurityElement.Escape(FieldID) + "\">" + SecurityElement.Escape(lblSegment.Text) + "</DATA>" +
                "<DATA type=\"demographic\" id=\"1\">" + SecurityElement.Escape(FirstName) + "</DATA>" +
                 "<DATA type=\"demographic\" id=\"2\">" + SecurityElement.Escape(LastName) + "</DATA>" +
                  "<DATA type=\"demographic\" id=\"14\">"+SecurityElement.Escape(Company)+"</DATA>" +
                  "<DATA type=\"extra\" id=\"state\">" + SecurityElement.Escape(lblStatus.Text) + "</DATA>" +
                "<DATA type=\"extra\" id=\"password\">" + SecurityElement.Escape(PWD) + "</DATA></DATASET>");
            try
            {
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create("https://" + WebSite + "/API/mailing_list.html");
                // ContentLength comes from the string length, which equals the byte count because
                // the URL-encoded body is all ASCII.
                request.Method = "POST"; request.UserAgent = "IE6.0"; request.ContentType = "application/x-www-form-urlencoded"; request.ContentLength = postData.Length;
                Stream streamOut = request.GetRequestStream(); streamOut.Write(Encoding.ASCII.GetBytes(postData), 0, postData.Length); streamOut.Close();
                request.Timeout = 60000;
                // The confirmation is shown only when the list service answers success; otherwise
                // its reason, or the network failure, is shown.
                StreamReader sRead = new StreamReader(request.GetResponse().GetResponseStream());
                responseBody = sRead.ReadToEnd();
                sRead.Close();
                XmlDocument reply = new XmlDocument();
                // A reply that is not XML makes LoadXml throw, and the catch below shows its
                // message.
                reply.LoadXml(responseBody);
                // DocumentElement[name] returns the first child element with that name, or null.
                // The ?. makes a reply without a TYPE element count as failure instead of
                // throwing.
                if (reply.DocumentElement["TYPE"]?.InnerText == "success")
                    MessageBox.Show("Contact Updated");
                else
                    MessageBox.Show("Contact not updated: " + reply.DocumentElement["DATA"]?.InnerText);
            }
            catch (Exception ex)
            {
                // Network errors and XML parse errors both end here as a single message box. The
                // labels keep their values.
                MessageBox.Show(ex.Message);
            }

        }

        private void Form1_Load(object sender, EventArgs e)
        {

        }

        private void dataGridView2_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {

        }

        private void Opens_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

    }
}
