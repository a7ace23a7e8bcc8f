/*
 * Holds the state of one working session: the chosen companies, product and instance, the engine,
 * the login details and a set of flags. ShowTypeAndInstance starts true; PTM, PTC, PTA, Feriados
 * and RMMG have internal setters, so only code in this assembly can set them, and they start
 * false.
 */
using DRAROTRO.HumanResources.SS2020.Engines;
using DRAROTRO.HumanResources.SS2020.Entities;
using DRAROTRO.HumanResources.SS2020.Helpers;
using System.Collections.Generic;

namespace DRAROTRO.HumanResources.SS2020.Entities
{
    public class Context
    {
        public Context()
        {
            ShowTypeAndInstance = true;
        }

        public List<Company> SelectedCompanies;

        public EngineBase Engine;

        public DtoProduct SelectedProduct { get; set; }

        public string SelectedInstance { get; set; }

        public string UserName { get; set; }

        public string Password { get; set; }

        public bool ShowTypeAndInstance { get; set; }

        public bool PTM { get; internal set; }

        public bool PTC { get; internal set; }

        public bool PTA { get; internal set; }

        public bool Feriados { get; internal set; }

        public bool RMMG { get; internal set; }
    }
}
