using System;
using System.Collections.Generic;
using System.Linq;

namespace RalroNo
{
    /// <summary>
    /// A stored measurement as the job numbering sees it.
    /// </summary>
    public class MeasurementHeader
    {
        /// <summary>
        /// The job number: the measurement's MeasureID in its store.
        /// </summary>
        public int Job { get; set; }
    }

    /// <summary>
    /// The measurements of the cloud store the stored account opens, where dcm saves its jobs and
    /// the service numbers them; read once, with the account's login. Empty when there is no
    /// account or the database cannot be reached.
    /// </summary>
    public sealed class MeasurementDataList : IDisposable
    {
        public IEnumerable<MeasurementHeader> MeasurementHeaderList { get; }

        public MeasurementDataList()
        {
            var cds = new CloudDBStorage { IsOwner = true };
            var account = new Account();
            if (account.AccountData != null && account.AccountData.Customer != null)
            {
                cds.LoginName = account.AccountData.Customer.Email;
                cds.Password = account.AccountData.Customer.Password;
                cds.Token = account.AccountData.Customer.Token;
            }
            MeasurementHeaderList = cds.Login().IsOK
                ? cds.GetAllMeasures(null, null).Select(m => new MeasurementHeader { Job = m.MeasureID }).ToList()
                : new List<MeasurementHeader>();
        }

        public void Dispose()
        {
        }
    }
}
