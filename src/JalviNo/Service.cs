/*
 * Performs blocking HTTP calls and Json.NET conversions for the model types. The HTTP methods
 * return a two-item string list, a status marker followed by payload text. generateToken, makePost
 * and makeGet catch their exceptions into that list, while makePut lets them escape. Response
 * bodies from makeGet or makePost are JSON text that a convertTo method turns into typed lists,
 * and serialize or serializeObj produce the text that makePost and makePut send. The class keeps
 * no instance fields; the constructor only sets a process-wide TLS option.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using JalviNo.Model;
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;

namespace JalviNo
{
    public class Service
    {
        public Service()
        {
            // ServicePointManager.SecurityProtocol is static, so each new Service rewrites this
            // setting for all code in the process, not just for this instance.
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls | SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;
        }

        /// <summary>
        /// Posts the credentials as a JSON body and returns ["true", body] only for HTTP 200; any
        /// other status gives ["false", body]. For example, a 401 reply returns ["false", whatever
        /// text the server sent]. Any exception gives ["false", message text].
        /// </summary>
        public List<string> generateToken(string url, string username, string password) {

            List<string> myList = new List<string>();

            try
            {

                // Json.NET serializes a string dictionary as a flat JSON object, giving
                // {"username":...,"password":...}.
                var values = new Dictionary<string, string>
                {
                    { "username", username },
                    { "password", password }
                };

                using HttpClient client = new HttpClient();

                // The Accept header only states the preferred reply format; the request body's
                // content type comes from the StringContent that follows.
                client.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));

                using HttpResponseMessage response = client.PostAsync(url,new StringContent(JsonConvert.SerializeObject(values), Encoding.UTF8, "application/json")).Result;

                // The body is read before the status check, so failure replies still return the
                // server's text. Calling .Result blocks the calling thread until the read
                // completes.
                String myOutput = response.Content.ReadAsStringAsync().Result;

                // Only exactly 200 counts as success, so a 201 or 204 reply falls into the "false"
                // branch.
                if (response.StatusCode == System.Net.HttpStatusCode.OK)
                {
                    myList.Add("true");

                    myList.Add(myOutput);

                }
                else {

                    myList.Add("false");

                    myList.Add(myOutput);

                }

                return myList;

            }
            catch (Exception e)
            {

                myList.Add("false");

                // Failures surfacing through .Result arrive wrapped in an AggregateException, so
                // the two InnerException steps reach one level below the wrapped exception. If
                // either level is missing, the ?. chain yields null, which concatenates as empty
                // and leaves a trailing space after the message.
                myList.Add(e.Message + " " + e.InnerException?.InnerException?.Message);

                return myList;

            }
          
        }

        /// <summary>
        /// Returns [numeric status as text, payload]. For example, a 500 reply yields ["500",
        /// "Internal Server Error"], and a thrown exception yields ["Error", message]. Callers can
        /// tell a transport failure from an HTTP failure by the first item alone.
        /// </summary>
        public List<string> makePost(string url, string data, string authToken) {

            List<string> myList = new List<string>();

            try
            {
                using HttpClient client = new HttpClient();

                client.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));

                using var response = client.PostAsync(url, new StringContent(data, Encoding.UTF8, "application/json")).Result;

                // Casting the enum gives the numeric code, such as 200 or 404, which becomes the
                // first list item.
                int status = (int)response.StatusCode;

                String myOutput;

                // Only a 200 reply has its body read. Any other status, including 201, returns the
                // ReasonPhrase and discards the body.
                if (response.StatusCode == HttpStatusCode.OK)
                {
                    myOutput = response.Content.ReadAsStringAsync().Result;
                }
                else {
                    myOutput = response.ReasonPhrase;
                }

                myList.Add(status.ToString());
                myList.Add(myOutput);

                return myList;

            }
            catch (Exception e)
            {
                // "Error" can never match a numeric status string, so this marker is unambiguous.
                myList.Add("Error");
                myList.Add(e.Message);

                return myList;
            }

        }

        /// <summary>
        /// Follows the same contract as makePost but sends no body: [status number as text, body on
        /// 200 or ReasonPhrase otherwise], or ["Error", message] when an exception is thrown.
        /// </summary>
        public List<string> makeGet(string url, string authToken) {

            List<string> myList = new List<string>();

            try
            {
                using HttpClient client = new HttpClient();

                client.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));

                using var response = client.GetAsync(url).Result;

                int status = (int)response.StatusCode;

                String myOutput;

                if (response.StatusCode == HttpStatusCode.OK)
                {
                    myOutput = response.Content.ReadAsStringAsync().Result;
                }
                else
                {
                    myOutput = response.ReasonPhrase;
                }

                myList.Add(status.ToString());
                myList.Add(myOutput);

                return myList;

            }
            catch (Exception e)
            {
                myList.Add("Error");
                myList.Add(e.Message);

                return myList;
            }

        }

        /// <summary>
        /// Sends a PUT through WebRequest and returns [StatusDescription, body]. There is no catch
        /// here, so a network failure, or a non-success status that HttpWebRequest.GetResponse
        /// raises as a WebException, reaches the caller as an exception rather than as a list.
        /// </summary>
        public List<string> makePut(string url, string data, string authToken) {

            WebRequest request = WebRequest.Create(url);

            List<string> myList = new List<string>();

            // Encoding is done first so that ContentLength counts bytes, not characters. For
            // example, "é" is 1 character but 2 UTF-8 bytes.
            byte[] byteArray = Encoding.UTF8.GetBytes(data);

            request.Method = "PUT";
            request.ContentType = "application/json";
            request.ContentLength = byteArray.Length;
            // Unlike the other HTTP methods, this one places authToken in a bearer Authorization
            // header.
            request.Headers["Authorization"] = "Bearer " + authToken;

            // The request stream must be fully written and closed before GetResponse, or the
            // declared ContentLength would not be met.
            using (var dataStream = request.GetRequestStream())
            {
                dataStream.Write(byteArray, 0, byteArray.Length);
            }

            using (var response = request.GetResponse())
            {
                var httpResponse = (HttpWebResponse)response;

                // StatusDescription is text such as "OK", not a number, so the first item here has
                // a different form from makePost's.
                myList.Add(httpResponse.StatusDescription);

                using (var stream = response.GetResponseStream())
                using (var reader = new StreamReader(stream))
                {
                    myList.Add(reader.ReadToEnd());
                }
            }

            return myList;

        }

        /// <summary>
        /// Uses Json.NET default settings, so null properties appear as null and property names
        /// keep their declared casing.
        /// </summary>
        public string serialize(List<object> obj) {

            return Newtonsoft.Json.JsonConvert.SerializeObject(obj);

        }

        /// <summary>
        /// Behaves the same as serialize but accepts any single object, such as one HRRequestTable
        /// with its nested lines.
        /// </summary>
        public string serializeObj(object obj) {
            return Newtonsoft.Json.JsonConvert.SerializeObject(obj);

        }

        /// <summary>
        /// Parses JSON without a target type, so the result is a Json.NET token such as a JArray, a
        /// JObject or a JValue, and callers must inspect its type.
        /// </summary>
        public object deserialize(string str) {

            String myerror = "";

            object parsed = JsonConvert.DeserializeObject(str);

            if (parsed is JArray)
            {
                var myArray = (JArray)parsed;

                // For an array, every object element is scanned, and each property named exactly
                // ErrorMessage is appended with a leading comma. For example,
                // [{"ErrorMessage":"a"},{"ErrorMessage":"b"}] builds ",a,b".
                for (var i = 0; i < myArray.Count; i++)
                {
                    if ((myArray[i]) is JObject)
                    {

                        JObject myObj = (JObject)myArray[i];

                        foreach (JToken token in myObj.Children())
                        {
                            if (token is JProperty)
                            {
                                var property = (JProperty)token;

                                if (property.Name == "ErrorMessage")
                                    myerror += "," + property.Value;
                            }

                        }



                    }
                }

                
            }

            // The parsed token is returned unchanged whatever the scan found.
            return parsed;

        }

        /// <summary>
        /// Each convertTo method hands the text to Json.NET for a typed list. JSON keys match
        /// properties case-insensitively, missing keys leave defaults such as null, false or
        /// DateTime.MinValue, and the input "null" gives null. Malformed JSON, or JSON that is not
        /// an array, throws, because none of these methods catches.
        /// </summary>
        public List<Worker> convertToWorkerList(string data) {

            return JsonConvert.DeserializeObject<List<Worker>>(data);

        }

        public List<WorkerAbsenceLedger> convertToWorkerAbsenceList(string data)
        {

            return JsonConvert.DeserializeObject<List<WorkerAbsenceLedger>>(data);

        }

        public List<LeaveApplicationTable> convertToLeaveApplicationList(string data) {

            return JsonConvert.DeserializeObject<List<LeaveApplicationTable>>(data);

        }

        public List<WorkerProject> convertToWorkerProjectList(string data)
        {

            return JsonConvert.DeserializeObject<List<WorkerProject>>(data);

        }

        public List<WorkerTimesheetPeriod> convertToWorkerPeriodList(string data)
        {

            return JsonConvert.DeserializeObject<List<WorkerTimesheetPeriod>>(data);

        }

        public List<TimesheetTable> convertToTimesheetList(string data)
        {

            return JsonConvert.DeserializeObject<List<TimesheetTable>>(data);

        }

        public List<HRRequestType> convertToHRRequestTypeList(string data)
        {

            return JsonConvert.DeserializeObject<List<HRRequestType>>(data);

        }

        public List<HRRequestAddress> convertToHRRequestAddressList(string data)
        {

            return JsonConvert.DeserializeObject<List<HRRequestAddress>>(data);

        }

        /// <summary>
        /// Lines nested under each header's HRRequestLine key are deserialized in the same call.
        /// </summary>
        public List<HRRequestTable> convertToHRRequestList(string data)
        {

            return JsonConvert.DeserializeObject<List<HRRequestTable>>(data);

        }

        public List<LeaveApplicationApproval> convertToLeaveApprovalList(string data)
        {

            return JsonConvert.DeserializeObject<List<LeaveApplicationApproval>>(data);

        }

        public List<TimesheetApproval> convertToTimesheetApprovalList(string data)
        {

            return JsonConvert.DeserializeObject<List<TimesheetApproval>>(data);

        }

        public List<HRRequestApproval> convertToHRRequestApprovalList(string data)
        {

            return JsonConvert.DeserializeObject<List<HRRequestApproval>>(data);

        }

        public List<WorkerPayslip> convertToWorkerPayslipList(string data) {

            return JsonConvert.DeserializeObject<List<WorkerPayslip>>(data);

        }

        public List<WorkerIdentificationGroup> convertToWorkerIdentificationGroupList(string data)
        {

            return JsonConvert.DeserializeObject<List<WorkerIdentificationGroup>>(data);

        }

        public List<WorkerEmploymentGroup> convertToWorkerEmploymentGroupList(string data)
        {

            return JsonConvert.DeserializeObject<List<WorkerEmploymentGroup>>(data);

        }

        public List<Absence> convertToAbsenceList(string data)
        {

            return JsonConvert.DeserializeObject<List<Absence>>(data);

        }

        /// <summary>
        /// Each call returns a new empty list, so two callers filling lists never share one.
        /// </summary>
        public List<LeaveApplicationLine> getBlankLeaveApplicationLineList()
        {

            return new List<LeaveApplicationLine>();

        }

        public List<TimesheetLine> getBlankTimesheetLineList()
        {

            return new List<TimesheetLine>();

        }

        public List<HRRequestLine> getBlankHRRequestLineList()
        {

            return new List<HRRequestLine>();

        }

        public List<WorkerIdentification> getBlankWorkerIdentificationList() {

            return new List<WorkerIdentification>();

        }

        public List<WorkerEmployment> getBlankWorkerEmploymentList()
        {

            return new List<WorkerEmployment>();

        }

        /// <summary>
        /// Turns a JSON array into ErpConfig rows in the same way as the other convertTo methods.
        /// </summary>
        public List<ErpConfig> convertToERPConfigList(string data)
        {

            return JsonConvert.DeserializeObject<List<ErpConfig>>(data);

        }

    }
}
