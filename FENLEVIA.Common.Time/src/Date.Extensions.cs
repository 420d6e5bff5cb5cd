using System;

namespace FENLEVIA.Common.Time
{
    public static class DateExtensions
    {
        public static Date ToDate(this DateTime dt) => new Date(dt.Year, dt.Month, dt.Day);
        /// <summary>
        /// The result always has Local kind at midnight, whatever kind the source value had.
        /// </summary>
        public static DateTime ToDateTime(this Date dt) => new DateTime(dt.Year, dt.Month, dt.Day, 0, 0, 0, DateTimeKind.Local);

        /// <summary>
        /// Compares against local midnight, so both sides must carry no time of day.
        /// </summary>
        public static bool IsToday(this Date dt) => ToDateTime(dt) == DateTime.Today;

        /// <summary>
        /// Calculates the completed years since date of birth
        /// </summary>
        /// <param name="birthDate">Date of birth</param>
        /// <returns>the completed years since date of birth</returns>
        public static int ToAge(this Date birthDate) => ToAgeOn(birthDate, Date.Today);

        /// <summary>
        /// Calculates the completed years elapsed between date of birth and a specified date.
        /// </summary>
        /// <param name="birthDate">Date of birth</param>
        /// <param name="date">Date to compute age on.</param>
        /// <returns>the completed years between birth and the specified date.</returns>
        public static int ToAgeOn(this Date birthDate, Date date)
        {
            int age = date.Year - birthDate.Year;

            // Birthday not yet reached in the target year takes one year off: born 2000-06-15, on
            // 2024-06-14 gives 24 - 1 = 23. The decrement applies only when age is at least 1.
            if (date < birthDate.AddYears(age) && age >= 1)
                age--;

            return age;
        }
    }
}
