/*
 * Abstract base for an ERP data engine: subclasses supply login validation, company and
 * client-list retrieval, query execution and transaction calls, while this class holds the shared
 * connection settings. Initialize records the product line, instance and version, which have
 * private setters and so are set only through it.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using DRAROTRO.HumanResources.SS2020.Entities;
using DRAROTRO.HumanResources.SS2020.Helpers;

namespace DRAROTRO.HumanResources.SS2020.Engines
{
    public abstract class EngineBase
    {
        public abstract ErpUser ValidateLogin(string user, string pwd, bool WinAuth);

        public abstract bool TemLicencaGabinetes();

        public abstract IEnumerable<Company> GetCompanies();

        public abstract IEnumerable<ClientList> GetClientLists(IEnumerable<Company> companies,
            ProgressChangedEventHandler progress, CancelEventArgs cancelArgs);

        public abstract DataTable GetData(Company company, string query);

        public abstract void UpdateData(Company company, string query);

        public abstract int UpdateDataEx(Company company, string query);

        public abstract void BeginTransaction();
        public abstract void RollBackTransaction();
        public abstract void CommitTransaction();

        #region properties

        /// <summary>
        /// These three values stay at their defaults (0, default enum value, null) until Initialize
        /// runs.
        /// </summary>
        public int ErpVersion { get; private set; }
        public Helpers.Enums.LinhaProdutos Line { get; private set; }
        public string Instance { get; private set; }
        public string ErpInstallPath { get; set; }
        public string UserName { get; set; }
        public string Password { get; set; }

        #endregion

        #region public methods

        /// <summary>
        /// The base version stores its arguments and always returns true; an override can add
        /// checks and return false.
        /// </summary>
        public virtual bool Initialize(Helpers.Enums.LinhaProdutos line, string instance, int version)
        {
            Line = line;
            Instance = instance;
            ErpVersion = version;
            return true;
        }

        #endregion
    }
}
