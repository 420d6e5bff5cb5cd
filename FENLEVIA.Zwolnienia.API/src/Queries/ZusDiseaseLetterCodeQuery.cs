/*
 * Combines an ICD-10 code string, a leave start date and a ZusInsuredPerson into one query that
 * yields ZusDiseaseLetterCodeDto.
 */
using FENLEVIA.Valsatra.Model;
using FENLEVIA.Valsatra.Model.Common;
using System;

namespace FENLEVIA.Zwolnienia.API.Queries
{
    public class ZusDiseaseLetterCodeQuery : ICqrsQuery<ZusDiseaseLetterCodeDto>
    {
        public string Icd10Code { get;  }

        /// <summary>
        /// This is a plain DateTime, so its Kind is whatever the caller supplied.
        /// </summary>
        public DateTime LeaveStart { get;  }

        public ZusInsuredPerson Person { get;  }

        public ZusDiseaseLetterCodeQuery(string icd10Code, DateTime leaveStart, ZusInsuredPerson person)
        {
            Icd10Code = icd10Code;
            LeaveStart = leaveStart;
            Person = person;
        }
    }
}
