/*
 * Per-employee parameters tagged AiEmployeeParameters, valid from StartDate to an optional
 * EndDate. They hold bounds on consecutive work and off days and a string of allowed-day codes,
 * which AllowedDaysString turns into readable names.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;
using time.track.Attributes;

namespace time.track.logic.Dtos {
    [TableName("AiEmployeeParameters")]

    public class AiEmployeeParameterDto {
        public DateTime? EndDate { get; set; }

        public int MinConsecutiveWorkDays { get; set; }
        public int MaxConsecutiveWorkDays { get; set; }

        public int MaxConsecutiveOffDays { get; set; }


        public DateTime? UpdatedAt { get; set; }
        public DateTime? DeletedAt { get; set; }

        /// <summary>
        /// Each Replace swaps one digit: 1 to 7 become weekday names starting with Sunday, and 8
        /// becomes holiday. No replacement text contains a digit, so a later call never changes an
        /// earlier one. For example "1,7,8" becomes "Domingo,Sábado,Feriado", and the separators
        /// pass through unchanged. The value is NotMapped and is rebuilt on every read; the empty
        /// default yields an empty string.
        /// </summary>
        [NotMapped]
        public string AllowedDaysString => AllowedDays.Replace("1", "Domingo")
                                                       .Replace("2", "Seguda-feira")
                                                       .Replace("3", "Terça-feira")
                                                       .Replace("4", "Quarta-feira")
                                                       .Replace("5", "Quinta-feira")
                                                       .Replace("6", "Sexta-feira")
                                                       .Replace("7", "Sábado")
                                                       .Replace("8", "Feriado");
        [Key]
        public Guid Id { get; set; } = Guid.NewGuid();
        public Guid IdEmployee { get; set; } = Oids.idEmployee;

        public DateTime StartDate { get; set; } = SharedUtils.GetMinimunDate();
        public string AllowedDays { get; set; } = string.Empty;
        public DateTime? CreatedAt { get; set; } = DateTime.Now;
    }
}
