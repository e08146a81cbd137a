/*
 * Exception type that carries only a message, passed to System.Exception.
 */
using System;

namespace ColorfulCalendar.Models
{
    public class ChineseCalendarException : System.Exception
    {
        public ChineseCalendarException(string msg)
            : base(msg)
        {
        }
    }
}
