/*
 * Wraps one of two IPC objects behind a single API, choosing between them once in the constructor
 * from the clipper flag. Each public method checks that flag and forwards its arguments and
 * results unchanged to the chosen object. Events from that object are re-raised through this
 * class's OnIpc event, so callers subscribe here and never touch the underlying objects.
 */
using System;
using GPLIPC2Lib;
using GPLIPC2NETLib;

namespace RalneVo.ClassLibraries
{
	public delegate void OnIpcEventHandler();

	public class GplIpc
	{
		/// <summary>
		/// Fixed at construction: when true only ipcClipper is created, otherwise only ipcLocal, so
		/// the other field stays null.
		/// </summary>
		bool clipper;
		GplipcClass ipcLocal;
		GplipcNetClass ipcClipper;

		public event OnIpcEventHandler OnIpc;

		public GplIpc(bool clipper)
		{
			this.clipper = clipper;
			if (clipper)
			{
				ipcClipper = new GplipcNetClass();
				ipcClipper.OnIpc += ipcClipper_OnIpc;
			}
			else
			{
				ipcLocal = new GplipcClass();
				ipcLocal.OnIpc += ipcLocal_OnIpc;
			}
		}

		public void Check()
		{
            if(clipper)
				ipcClipper.Check();
			else
				ipcLocal.Check();
		}
		public string GetName()
		{
            if (clipper)
				return ipcClipper.GetName();
			else
				return ipcLocal.GetName();
		}
		
		public void Send(Int16 attesa, Int32 lDato)
		{
            if (clipper)
                ipcClipper.Send(attesa, lDato);
			else
                ipcLocal.Send(attesa, lDato);
		}
		public void SendData(Int16 attesa, ref Int16 dati, Int32 dimensione)
		{
            if (clipper)
                ipcClipper.SendData(attesa, ref dati, dimensione);
			else
                ipcLocal.SendData(attesa, ref dati, dimensione);
		}
		/// <summary>
		/// The local branch keeps only the text after the first colon, so "host:chan" becomes
		/// "chan" and "a:b:c" becomes "b"; a name without a colon is passed whole.
		/// </summary>
		public void SetName(string Nome)
		{
            if (clipper)
                ipcClipper.SetName(Nome);
			else
			{
				string[] parti;
				parti = Nome.Split(':');
				if (parti.Length > 1)
					ipcLocal.SetName(parti[1]);
				else
					ipcLocal.SetName(Nome);
			}
		}

		public int Test(out Int32 lpDato)
		{
            if (clipper)
                return ipcClipper.Test(out lpDato);
			else
				return ipcLocal.Test(out lpDato);
		}

		public int TestData(ref Int16 dati, Int32 dimensione)
		{
            if (clipper)
                return ipcClipper.TestData(ref dati, dimensione);
			else
                return ipcLocal.TestData(ref dati, dimensione);
		}

		public void Wait(out Int32 lpDato)
		{
            if (clipper)
                ipcClipper.Wait(out lpDato);
			else
                ipcLocal.Wait(out lpDato);
		}

		public void WaitData(ref Int16 dati, Int32 dimensione)
		{
            if (clipper)
                ipcClipper.WaitData(ref dati, dimensione);
			else
                ipcLocal.WaitData(ref dati, dimensione);
		}

        /// <summary>
        /// The null check makes an event with no subscribers a no-op.
        /// </summary>
        private void ipcClipper_OnIpc()
        {
            if (OnIpc != null)
            	OnIpc();
        }
        private void ipcLocal_OnIpc()
        {
            if (OnIpc != null)
                OnIpc();
        }
    }
}
