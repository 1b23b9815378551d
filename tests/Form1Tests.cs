using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace WindowsFormsApplication1.Tests
{
    public class Form1Tests : IClassFixture<StubService>
    {
        readonly StubService stub;

        public Form1Tests(StubService stub)
        {
            this.stub = stub;
        }

        static T Field<T>(Form1 form, string name)
        {
            return (T)typeof(Form1).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
        }

        static List<string> Rows(Form1 form, string grid)
        {
            return Field<DataGridView>(form, grid).Rows.Cast<DataGridViewRow>().Where(row => !row.IsNewRow)
                .Select(row => string.Join(" | ", row.Cells.Cast<DataGridViewCell>().Select(cell => cell.Value + ""))).ToList();
        }

        static List<string> Events(Dictionary<string, object> contact, string kind, params string[] keys)
        {
            return ((object[])((Dictionary<string, object>)contact["events"])[kind]).Cast<Dictionary<string, object>>()
                .Select(e => string.Join(" | ", keys.Select(key => e[key]))).ToList();
        }

        [Fact]
        public void WindowShowsTheLaunchContactAndItsHistory()
        {
            string[] args = Environment.GetCommandLineArgs();
            var contact = stub.Contact(args[3]);
            var form = new Form1();

            var labels = new[] { "lblFirstName", "lblLastName", "lblEmail", "lblCity", "lblState", "lblCompany", "lblPhone" };
            Assert.Equal(args.Skip(1).Take(7), labels.Select(name => Field<Label>(form, name).Text));
            Assert.Equal(contact["status"], Field<Label>(form, "lblStatus").Text);
            Assert.Equal(contact["opt_in_time"], Field<Label>(form, "lblJoined").Text);
            Assert.Equal(contact["confirmed"], Field<Label>(form, "lblConfirmed").Text);
            Assert.NotEmpty(Rows(form, "dgSent"));
            Assert.Equal(Events(contact, "sends", "name", "time"), Rows(form, "dgSent"));
            Assert.Equal(Events(contact, "opens", "name", "time"), Rows(form, "dgOpened"));
            Assert.Equal(Events(contact, "clicks", "name", "url", "time"), Rows(form, "dgClicks"));
            Assert.Equal(Events(contact, "forwards", "name", "time"), Rows(form, "dgForwards"));
            form.Dispose();
        }

        [Fact]
        public void UpdateStoresTheLabelsInTheListService()
        {
            string[] args = Environment.GetCommandLineArgs();
            var form = new Form1();
            Field<Label>(form, "lblFirstName").Text = "Annabel";
            Field<Label>(form, "lblStatus").Text = "Unconfirmed";
            Field<TextBox>(form, "lblSegment").Text = "Wholesale";
            var closer = new Timer { Interval = 100 };
            closer.Tick += (sender, e) =>
            {
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(open => !(open is Form1)).ToList())
                    box.Close();
            };
            closer.Start();

            typeof(Form1).GetMethod("Update_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { null, EventArgs.Empty });

            closer.Stop();
            form.Dispose();
            var contact = stub.Contact(args[3]);
            var demographics = (Dictionary<string, object>)contact["demographics"];
            Assert.Equal(new object[] { "Annabel", args[2], args[6], "Wholesale" },
                new[] { "1", "2", "14", StubService.FieldID }.Select(id => demographics[id]));
            Assert.Equal("Unconfirmed", contact["status"]);
        }

        [Fact]
        public void UserInfoFetchesTheContactAtItsLink()
        {
            var account = stub.Account;
            var other = ((object[])stub.Data["contacts"]).Cast<Dictionary<string, object>>()
                .First(c => !string.Equals((string)c["email"], Environment.GetCommandLineArgs()[3], StringComparison.OrdinalIgnoreCase));
            string link = "https://localhost:" + stub.Port + "/ws/customers/" + account["user"] + "/contacts/" + other["id"];

            string reply = Form1.getUserInfo((string)account["api_key"], (string)account["user"], (string)account["password"], link);

            Assert.StartsWith("OKOK<entry>", reply);
            Assert.Contains("<EmailAddress>" + other["email"] + "</EmailAddress>", reply);
        }

        [Fact]
        public void UserIdReturnsTheFailureAsTextOnAWrongPassword()
        {
            var account = stub.Account;

            string reply = Form1.getUserID((string)account["api_key"], (string)account["user"], "wrong", Environment.GetCommandLineArgs()[3]);

            Assert.StartsWith("WebExecption: ProtocolError", reply);
        }
    }
}
