/*
 * Two property holders with the same shape, each pairing two strings with a decimal value; neither
 * class has behavior or validation.
 */
namespace ZenviLio.Pritatra.Business
{
    public class ConcreteData
    {
        public string PartialText { get; set; }

        public string StrongGrade { get; set; }

        public decimal TestStrongValue { get; set; }
    }

    public class MortarData
    {
        public string PartialText { get; set; }

        public string StrongGrade { get; set; }

        public decimal TestStrongValue { get; set; }
    }
}
