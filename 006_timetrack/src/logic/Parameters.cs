using System;
using System.Collections.Generic;
using time.track.logic.Resources.Localization;

namespace time.track.logic
{
    /// <summary>
    /// The company settings of one client: the Parameters table (ParametersDto, Language, filled by
    /// Logic.LoadParameters), the licence permissions, the user's auxiliary tables and the month and
    /// year lists of the period pickers.
    /// </summary>
    public class Parameters
    {
        private readonly Logic _logic;

        public Parameters(Logic logic)
        {
            _logic = logic;
        }

        public ParameterSettings ParametersDto { get; set; } = new ParameterSettings();

        /// <summary>
        /// Index of the company language: 0 Portuguese, 1 English, 2 French, 3 Spanish.
        /// </summary>
        public int Language { get; set; }

        public TimeTrackPermitions TimeTrackPermitions { get; set; }

        /// <summary>
        /// The tables DbMethods.getAllAuxTables loads for the logged-in user.
        /// </summary>
        public AllAuxTables AllAuxTab { get; set; }

        /// <summary>
        /// Month names, January first, in the language of the thread that loaded them.
        /// </summary>
        public List<string> Months { get; private set; } = new List<string>();

        /// <summary>
        /// Ten years back to next year, so the current year is at index 10.
        /// </summary>
        public List<int> Years { get; private set; } = new List<int>();

        public void LoadAuxiliarParameters()
        {
            Months = new List<string>
            {
                Resx.January, Resx.February, Resx.March, Resx.April, Resx.May, Resx.June,
                Resx.July, Resx.August, Resx.September, Resx.October, Resx.November, Resx.December
            };

            Years = new List<int>();
            for (int year = DateTime.Now.Year - 10; year <= DateTime.Now.Year + 1; year++)
            {
                Years.Add(year);
            }
        }

        /// <summary>
        /// The culture name of a Language index; an unknown index gives Portuguese.
        /// </summary>
        public string GetStringLanguage(int language)
        {
            switch (language)
            {
                case 1:
                    return "en-GB";
                case 2:
                    return "fr-FR";
                case 3:
                    return "es-ES";
                default:
                    return "pt-PT";
            }
        }
    }
}
