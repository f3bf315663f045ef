/*
 * Reads a per-material value and index from materials.ini, computed once on the first read of
 * FrntOpt or Lind and then cached. Material, Sph, Cyl and Add must be set before that read,
 * because later changes are not recomputed. Fn is checked against numbered ranges, and the first
 * range containing it supplies frnt.
 */
using System;
using System.IO;
using CoreLib.Helpers;
using System.Globalization;

namespace RalroNo
{
	public sealed class Frnt : IDisposable
	{
		public string Material { private get; set; }
		public double Sph { get; set; }
		public double Cyl { get; set; }
		public double Add { get; set; }
		public double FrntOpt { get { if (!calculated) { CalcFrntOpt(); }; return frnt; } }
		public double Lind { get { if (!calculated) { CalcFrntOpt(); }; return lind; } }
		private bool calculated;
		private double frnt;
		private double lind;

		public Frnt()
		{
			calculated = false;
		}

		public void Dispose()
		{
			
		}

		private void CalcFrntOpt()
		{
			using (IniFileHelper f = new IniFileHelper())
			{
				f.FilePath = Path.Combine(Config.DesignerExePath, "materials.ini");
				double frad = f.ReadDouble(Material, "fradd", 0);
				lind = f.ReadDouble(Material, "Index", 0);
				double sph, cyl;
				//if Cyl < 0 we need to convert to positive for optimal calc, but get negative Fr for cylinder
				if (Cyl < 0) { sph = Sph + Cyl; cyl = -Cyl; }
				else { sph = Sph; cyl = Cyl; }
				// Example: Sph=-2, Cyl=-1, Add=2, fradd=0.5 gives sph=-3, cyl=1, Fn=-3+0.5+1=-1.5.
				double Fn = sph + (cyl / 2) + (Add * frad);
				bool found = false;
				int limitSize = f.ReadInteger(Material, "Limits/size", 0);
				for (int i = 0; i < limitSize && !found; i++)
				{					
					string[] data = f.ReadString(Material, string.Format("Limits/{0}/data", i + 1), "").Split(new string[] { "," }, StringSplitOptions.RemoveEmptyEntries);
					// A missing range or one with fewer than three fields is skipped.
					if (data.Length < 3) { continue; }
					double Ini;
					// An unparsable bound becomes 0 through TryParse.
					double.TryParse(data[0], NumberStyles.Float, CultureInfo.InvariantCulture, out Ini);
					double Fin;
					double.TryParse(data[1], NumberStyles.Float, CultureInfo.InvariantCulture, out Fin);
					// Bounds are inclusive, so a Fn on a shared edge matches the lower-numbered
					// range.
					if (Fn >= Ini && Fn <= Fin && !found)
					{
						found = true;
						double.TryParse(data[2], NumberStyles.Float, CultureInfo.InvariantCulture, out frnt);
					};
				}
			}
			// Set even when no range matched, so frnt stays cached at 0.
			calculated = true;
		}
	}
}
