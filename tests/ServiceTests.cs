/*
 * Exercises Service against ErpServer, checking the two-item string lists its calls return: an
 * outcome such as "true", "200", "OK" or "Error" first, then the reply body or a reason. Bodies
 * are turned back into model objects to check field values, defaults for missing JSON fields and
 * order. Three tests also call once after Stop to see how an unreachable server is reported.
 */
using JalviNo.Model;
using JalviNo.Stubs;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Net;
using Xunit;

namespace JalviNo.Tests
{
    /// <summary>
    /// One test per kind of call of JalviNo.Service, each against its own stand-in on its own loopback port.
    /// </summary>
    public class ServiceTests
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so no Service is shared between tests.
        /// </summary>
        private readonly Service service = new Service();

        [Fact]
        public void SignInGivesTokenOnlyForRightPassword()
        {
            String prefix = "http://127.0.0.1:5181/";
            var erp = new ErpServer(prefix, "jsmith", "Secret1");

            List<string> signedIn = service.generateToken(prefix + "token", "jsmith", "Secret1");
            List<string> refused = service.generateToken(prefix + "token", "jsmith", "wrong");
            erp.Stop();
            List<string> unreached = service.generateToken(prefix + "token", "jsmith", "Secret1");

            // The ErpServer answers the wrong password with 401 and an error whose message
            // contains "incorrect", which is expected back as "false" plus that body.
            Assert.Equal("true", signedIn[0]);
            Assert.NotEmpty((String)JObject.Parse(signedIn[1])["token"]);
            Assert.Equal("false", refused[0]);
            Assert.Contains("incorrect", refused[1]);
            Assert.Equal("false", unreached[0]);
            Assert.NotEqual("", unreached[1].Trim());
        }

        [Fact]
        public void ReadRecordsConvertsBodyIntoModel()
        {
            String prefix = "http://127.0.0.1:5182/";
            var erp = new ErpServer(prefix, "jsmith", "Secret1");
            // No token is passed, since the ErpServer checks none on POST or GET; the second line
            // omits LeaveApplied and StartDate, and the table omits both periods.
            service.makePost(prefix + "leaveapplications", "[{\"LeaveApplicationCode\":\"LA-1\",\"LeaveApplicationLine\":[{\"AbsenceCode\":\"ANNUAL\",\"LeaveApplied\":2},{\"AbsenceCode\":\"SICK\"}]}]", null);
            // A lone object is stored by the ErpServer as an array of one. The key ERPRecId
            // differs in case from the ERPRecID read below, and 5637144576 exceeds Int32's
            // 2147483647.
            service.makePost(prefix + "leaveapprovals", "{\"ERPRecId\":5637144576,\"LeaveApplicationCode\":\"LA-1\"}", null);

            List<string> leaves = service.makeGet(prefix + "leaveapplications", null);
            List<string> approvals = service.makeGet(prefix + "leaveapprovals", null);
            List<string> missing = service.makeGet(prefix + "workers", null);
            erp.Stop();
            List<string> unreached = service.makeGet(prefix + "workers", null);

            Assert.Equal("200", leaves[0]);
            LeaveApplicationTable leave = Assert.Single(service.convertToLeaveApplicationList(leaves[1]));
            Assert.Equal(2, leave.LeaveApplicationLine.Count);
            Assert.Equal(2m, leave.LeaveApplicationLine[0].LeaveApplied);
            // The test expects a missing period to come back null but a missing line StartDate as
            // DateTime.MinValue.
            Assert.Null(leave.PeriodFrom);
            Assert.Null(leave.PeriodTo);
            Assert.Equal(DateTime.MinValue, leave.LeaveApplicationLine[1].StartDate);
            Assert.Equal(5637144576, Assert.Single(service.convertToLeaveApprovalList(approvals[1])).ERPRecID);
            // Nothing was posted to workers, so the ErpServer answers 404 with no body, giving the
            // status code and its reason phrase.
            Assert.Equal(new List<string> { "404", "Not Found" }, missing);
            Assert.Equal("Error", unreached[0]);
        }

        [Fact]
        public void SendRecordsPostsFilledRecord()
        {
            String prefix = "http://127.0.0.1:5183/";
            var erp = new ErpServer(prefix, "jsmith", "Secret1");
            List<LeaveApplicationLine> lines = service.getBlankLeaveApplicationLineList();
            lines.Add(new LeaveApplicationLine { AbsenceCode = "ANNUAL", StartDate = new DateTime(2027, 1, 4), LeaveApplied = 3 });
            lines.Add(new LeaveApplicationLine { AbsenceCode = "SICK", LeaveApplied = 1 });
            var leave = new LeaveApplicationTable { LeaveApplicationCode = "LA-2", PeriodFrom = new DateTime(2027, 1, 4), LeaveApplicationLine = lines };
            List<TimesheetLine> timesheetLines = service.getBlankTimesheetLineList();
            timesheetLines.Add(new TimesheetLine { ProjId = "P-1", Hours1 = 7.5m });
            var timesheet = new TimesheetTable { TimesheetCode = "TS-1", TimesheetLine = timesheetLines };

            List<string> sent = service.makePost(prefix + "leaveapplications", service.serialize(new List<object> { leave }), null);
            List<string> sentObj = service.makePost(prefix + "timesheets", service.serializeObj(timesheet), null);
            // The ErpServer fails to parse "not json", treats the body as absent and answers 400;
            // makePost is expected to return that as a list, not throw.
            List<string> refused = service.makePost(prefix + "timesheets", "not json", null);
            erp.Stop();
            List<string> unreached = service.makePost(prefix + "timesheets", service.serializeObj(timesheet), null);

            Assert.Equal("200", sent[0]);
            LeaveApplicationTable back = Assert.Single(service.convertToLeaveApplicationList(sent[1]));
            Assert.Equal("LA-2", back.LeaveApplicationCode);
            Assert.Equal(new DateTime(2027, 1, 4), back.PeriodFrom);
            Assert.Equal(new[] { "ANNUAL", "SICK" }, back.LeaveApplicationLine.ConvertAll(line => line.AbsenceCode));
            Assert.Equal("200", sentObj[0]);
            // A POST replies with everything stored under the path; one timesheet was sent there,
            // so one record with one line comes back.
            Assert.Equal(7.5m, Assert.Single(Assert.Single(service.convertToTimesheetList(sentObj[1])).TimesheetLine).Hours1);
            Assert.Equal(new List<string> { "400", "Bad Request" }, refused);
            Assert.Equal("Error", unreached[0]);
        }

        [Fact]
        public void UpdateRecordsSendsBearerToken()
        {
            String prefix = "http://127.0.0.1:5184/";
            var erp = new ErpServer(prefix, "jsmith", "Secret1");
            try
            {
                String token = (String)((JObject)service.deserialize(service.generateToken(prefix + "token", "jsmith", "Secret1")[1]))["token"];
                // The é checks that text survives the round trip, as the ErpServer reads and
                // writes bodies as UTF-8.
                var leave = new LeaveApplicationTable { LeaveApplicationCode = "LA-3", Remarks = "Congé payé", Approved = true };

                List<string> updated = service.makePut(prefix + "leaveapplications", service.serialize(new List<object> { leave }), token);

                // For PUT the expected first item is "OK", not a number such as "200".
                Assert.Equal("OK", updated[0]);
                LeaveApplicationTable back = Assert.Single(service.convertToLeaveApplicationList(updated[1]));
                Assert.Equal("Congé payé", back.Remarks);
                Assert.True(back.Approved);
                // "forged" was never issued, so the ErpServer answers 401, and makePut is expected
                // to throw WebException.
                Assert.Throws<WebException>(() => service.makePut(prefix + "leaveapplications", service.serializeObj(leave), "forged"));
            }
            finally
            {
                erp.Stop();
            }
        }

        [Fact]
        public void DeserializeReturnsParsedReplyUnchanged()
        {
            String reply = "[{\"ErrorMessage\":\"A\"},{\"Error\":true,\"ErrorMessage\":\"B\"}]";

            // DeepEquals against a fresh parse checks that deserialize neither drops nor alters
            // records, including the one with no Error field.
            Assert.True(JToken.DeepEquals(JArray.Parse(reply), Assert.IsType<JArray>(service.deserialize(reply))));
            Assert.Null(service.deserialize(""));
        }
    }
}
