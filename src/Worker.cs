/*
 * Worker profile data read by Service.convertToWorkerList. Every date here is a non-nullable
 * DateTime, so a missing or null-free omitted value becomes DateTime.MinValue. Error and
 * ErrorMessage report a failed row, and IsImageUpdate flags whether Images carries new content.
 */
using System;

namespace JalviNo.Model
{
    public class Worker
    {

        public String WorkerId { get; set; }

        public String Name { get; set; }

        public String AlternateName { get; set; }

        public String Email { get; set; }

        public String Gender { get; set; }

        public String JobTitle { get; set; }

        public DateTime JoiningDate { get; set; }

        public String Mobile { get; set; }

        public String Nationality { get; set; }

        public String Address { get; set; }

        public DateTime DateOfBirth { get; set; }

        public Boolean IsManager { get; set; }

        public Boolean Error { get; set; }

        public String ErrorMessage { get; set; }

        /// <summary>
        /// Held as a single string, so any image payload must already be text, such as an encoded
        /// string, before it is set here.
        /// </summary>
        public String Images { get; set; }

        public String Department { get; set; }

        public String ReportingManager { get; set; }

        public String MaritalStatus { get; set; }

        public String PassportNumber { get; set; }

        public DateTime PassportIssueDate { get; set; }

        public String CivilIdNumber { get; set; }

        public DateTime PassportExpiryDate { get; set; }

        public DateTime CivilIdIssueDate { get; set; }

        public DateTime CivilIdExpiryDate { get; set; }

        public Boolean IsImageUpdate { get; set; }


    }
}
