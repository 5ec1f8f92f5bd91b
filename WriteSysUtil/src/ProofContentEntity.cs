/*
 * Carries one record that ties StuExerId and its content to a TransUserId and a ProofUserId with
 * their names. It adds ProofStutas, three optional dates, TransCount and title and comment text.
 */
using System;
namespace WriteSysUtil
{
    public class ProofContentEntity
    {
        public int ProofContentId { get; set; }

        public int StuExerId { get; set; }

        public string StuExerContent { get; set; }

        public string ProofContent1 { get; set; }

        public int TransUserId { get; set; }

        public int ProofUserId { get; set; }

        public string TransUserName { get; set; }

        public string ProofUserName { get; set; }

        /// <summary>
        /// The nullable status, date and count fields stay null when unset, while the int ids
        /// default to 0.
        /// </summary>
        public int? ProofStutas { get; set; }

        public DateTime? ProofSetDate { get; set; }

        public DateTime? ProofEndDate { get; set; }

        public int? TransCount { get; set; }

        public DateTime? ProofSubmitDate { get; set; }

        public int? PrepareIntOne { get; set; }

        public int? PrepareIntTwo { get; set; }
        public string Title { get; set; }
        public string CommentText { get; set; }

        public string TransName { get; set; }

        public string ExerTitle { get; set; }
    }
}
