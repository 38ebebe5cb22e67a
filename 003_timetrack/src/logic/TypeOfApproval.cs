namespace time.track.logic
{
    /// <summary>
    /// Values of EmployeeDto.TypeOfApproval (an int column) for employees that count as active:
    /// the same 0, 3 and 4 the queries filter on.
    /// </summary>
    public static class TypeOfApproval
    {
        public const int Habilitado = 0;
        public const int Conformado = 3;
        public const int ConformadoAutomatico = 4;
    }
}
