/*
 * Counts down and, when the time is up, starts a new activity of the second activity's type from
 * the first one, then closes the first. Ticks do nothing.
 */
using Android.OS;
using Android.Views;
using Android.App;

namespace FM_Player
{
	public class CuentaAtras : CountDownTimer
	{
		Activity _Actividad;
		Activity _Lanzar;
		
		public CuentaAtras (long miliSegundos, long cuentaAtras, Activity actividad, Activity lanzar)
			: base (miliSegundos, cuentaAtras)
		{
			_Actividad = actividad;
			_Lanzar = lanzar;
		}
		
		public override void OnFinish ()
		{
			_Actividad.StartActivity(_Lanzar.GetType());
			_Actividad.Finish();
		}
		
		public override void OnTick (long miliSegundos)
		{
		}
	}
}
