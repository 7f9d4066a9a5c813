/*
 * Groups one record's integer id, six string fields and two boolean flags as internal fields with
 * set defaults.
 */
using System.Windows.Forms;
using System.Data.OleDb;

namespace SkladovaEvidence
{
	class ClsUzivatel
	{
		internal int iId;
		internal string sLogin;
		internal string sPrijmeni;
		internal string sJmeno;
		internal string sTitulPredJmenem;
		internal string sTitulZaJmenem;
		internal string sHeslo;
		internal bool bAdmin;
		internal bool bStanice;

		/// <summary>
		/// Every string starts empty rather than null, and iId starts at -1 instead of 0.
		/// </summary>
		internal ClsUzivatel()
		{
			iId = -1;
			sLogin = sPrijmeni = sJmeno = sTitulPredJmenem = sTitulZaJmenem = sHeslo = "";
			bAdmin = bStanice = false;
		}
	}
}
