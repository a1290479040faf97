/*
 * A one-shot countdown that raises eventFinish with null arguments when its time ends. To repeat
 * it, the caller starts it again. Ticks do nothing.
 */
using System;
using Android.OS;
using Android.Views;

namespace FM_Player
{
	public class MyCountDown : CountDownTimer
	{
		public event EventHandler eventFinish;

		public MyCountDown (long miliSegundos, long cuentaAtras)
				: base (miliSegundos, cuentaAtras) {}

		public override void OnFinish ()
		{
			if (eventFinish != null)
				eventFinish(this, null);
		}
		
		public override void OnTick (long miliSegundos)
		{
		}
	}
}
