/*
 * Runs the client through one session against a local ErpServer: a refused and an accepted
 * sign-in, then posting a leave application with two lines, reading it back, approving it with a
 * PUT, and reading a path never posted to. The token from the accepted sign-in goes with every
 * later call, though the ErpServer checks it only on the PUT.
 */
using JalviNo;
using JalviNo.Model;
using JalviNo.Stubs;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Linq;

namespace JalviNo.Example
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            // HttpListener needs the prefix to end with a slash; the ErpServer strips the prefix's
            // path, "/" here, from each request, so prefix + "token" reaches its sign-in case.
            String prefix = args.Length > 0 ? args[0] : "http://127.0.0.1:5080/";
            var erp = new ErpServer(prefix, "jsmith", "Secret1");
            var service = new Service();

            List<string> signIn = service.generateToken(prefix + "token", "jsmith", "wrong");
            Console.WriteLine("1. Sign in with a wrong password: " + signIn[0] + " " + signIn[1]);
            signIn = service.generateToken(prefix + "token", "jsmith", "Secret1");
            // The sign-in body is a JSON object whose "token" field holds the value the later
            // calls send; any other body makes this line throw.
            String token = (String)((JObject)service.deserialize(signIn[1]))["token"];
            Console.WriteLine("   Sign in: " + signIn[0] + ", token " + token);

            List<LeaveApplicationLine> lines = service.getBlankLeaveApplicationLineList();
            lines.Add(new LeaveApplicationLine { LeaveApplicationCode = "LA-0001", AbsenceCode = "ANNUAL", StartDate = new DateTime(2027, 1, 4), EndDate = new DateTime(2027, 1, 6), LeaveApplied = 3 });
            lines.Add(new LeaveApplicationLine { LeaveApplicationCode = "LA-0001", AbsenceCode = "SICK", StartDate = new DateTime(2027, 1, 7), EndDate = new DateTime(2027, 1, 7), LeaveApplied = 1.5m });
            var leave = new LeaveApplicationTable { LeaveApplicationCode = "LA-0001", WorkerId = "W-0001", Status = "Created", PeriodFrom = new DateTime(2027, 1, 4), PeriodTo = new DateTime(2027, 1, 7), LeaveApplicationLine = lines };
            List<string> sent = service.makePost(prefix + "leaveapplications", service.serialize(new List<object> { leave }), token);
            Console.WriteLine("2. Send the leave application: " + sent[0]);

            List<string> read = service.makeGet(prefix + "leaveapplications", token);
            LeaveApplicationTable back = service.convertToLeaveApplicationList(read[1])[0];
            // Summing LeaveApplied over the two lines gives 3 + 1.5 = 4.5 days.
            Console.WriteLine("3. Read it back: " + read[0] + ", " + back.LeaveApplicationCode + ", " + back.LeaveApplicationLine.Count + " lines, " + back.LeaveApplicationLine.Sum(line => line.LeaveApplied) + " days applied");

            back.Approved = true;
            // In the ErpServer a PUT replaces everything kept under the path with the records
            // sent, and answers 401 unless the token came from a sign-in.
            List<string> updated = service.makePut(prefix + "leaveapplications", service.serialize(new List<object> { back }), token);
            Console.WriteLine("4. Approve it: " + updated[0]);

            List<string> workers = service.makeGet(prefix + "workers", token);
            Console.WriteLine("5. Read workers, never sent: " + workers[0] + " " + workers[1]);

            erp.Stop();
        }
    }
}
