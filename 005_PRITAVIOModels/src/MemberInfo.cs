/*
 * Member profile: identity and contact details, four address lines, membership dates, login and
 * verification state, visit, point and e-cash totals, and tokens and keys for other services.
 */
using System;

namespace PritaVio.Models
{
    public class MemberInfo
    {
        public int ID { get; set; }
        public string? Code { get; set; }
        public string? Name { get; set; }
        public string? NRIC { get; set; }
        public string? Phone { get; set; }
        public string? EmailAddress { get; set; }
        /// <summary>
        /// Gender is a non-nullable int, so an unset value reads 0; its codes are not defined here.
        /// </summary>
        public int Gender { get; set; }
        public string? Address { get; set; }
        public string? Address2 { get; set; }
        public string? Address3 { get; set; }
        public string? Address4 { get; set; }
        public string? PostCode { get; set; }
        public string? Password { get; set; }
        public string? OriginalPassword { get; set; }
        public string? IntroduceMemberCode { get; set; }
        public string? Category { get; set; }
        public DateTime? RegisteredDate { get; set; }
        public DateTime? ExpiredDate { get; set; }
        public DateTime? LastRenewalDate { get; set; }
        public DateTime? TerminationDate { get; set; }
        public DateTime? DOB { get; set; }
        /// <summary>
        /// CreationDate and LastLoginTime are non-nullable and default to DateTime.MinValue, while
        /// the membership dates above are nullable.
        /// </summary>
        public DateTime CreationDate { get; set; }

        public DateTime LastLoginTime { get; set; }
        public bool IsVerified { get; set; }
        public int TotalVisitCount { get; set; }
        /// <summary>
        /// Points are whole ints while e-cash totals are nullable decimals; no code here derives
        /// available amounts from used ones.
        /// </summary>
        public int TotalAvailablePoint { get; set; }
        public int TotalUsedPoint { get; set; }
        public decimal? TotalAvailableECash { get; set; }
        public decimal? TotalUsedECash { get; set; }
        public string? Remarks { get; set; }
        public string? CertifyKey { get; set; }
        public DateTime? CertifyExpiredDate { get; set; }
        public string? EmployeeCode { get; set; }
        public string? WordpressJWT { get; set; }
        public string? FirebaseMessagingToken { get; set; }

    }
}
