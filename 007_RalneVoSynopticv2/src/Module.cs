/*
 * Holds the state of one module, identified by its position number. It has 128 empty device lists
 * and an axis array whose length, 16 or 128, is fixed once at construction from a setting in the
 * ini file.
 */
using System.Collections;

using RalneVo.ClassLibraries;

namespace RalneVo.Synoptic.v2
{
    /// <summary>
    /// questa classe rappresenta un intero blocco di moduli. 
    /// Es. WS77/6 rappresenta 1 intero racico di 6 moduli, WS82 
    /// rappresenta 1 modulo.
    /// </summary>
    public class Module 
    {
        public IpcSyn ipc;
        public ArrayList[] devList = new ArrayList[128];
        public AxisData[] axises;
        public ArrayList errorList = new ArrayList();
        public int modNum;

        public Module(int num)
		{
			// salvo il numero di posizione all'interno del raccolto di schede
			modNum = num;

            // devo controllare se la scheda e' in 16 assi o 128
            int nAxis = (PrinefenIni.GetIniStringInSection("CNCBOARD", "WSC16AXIS", "0") == "1" ? 16 : 128);
            // Only the exact value "1" for WSC16AXIS selects 16 axis slots. Any other value, or
            // the "0" default, gives 128.
            axises = new AxisData[nAxis];

            // devList always has 128 entries whatever the axis count, and each one is created here
            // so callers can add to it straight away.
            for (int i = 0; i < 128; i++)
                devList[i] = new ArrayList();
        }
    }
}
