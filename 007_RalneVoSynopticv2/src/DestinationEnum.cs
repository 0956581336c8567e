using System;

namespace RalneVo.Synoptic.v2
{
	#region Enumerativo StateAxEnum

	/// <summary>
	/// Valori corrispondenti agli tati macchina in AX
	/// </summary>
	public enum StateAxEnum
	{
		/// <summary>
		/// Accelerazione
		/// </summary>
		Accelerazione=1,
		/// <summary>
		/// Regime
		/// </summary>
		Regime=2,
		/// <summary>
		/// Decelerazione
		/// </summary>
		Decelerazione=3,
		/// <summary>
		/// Quota
		/// </summary>
		Quota=4,
		/// <summary>
		/// Stato di attesa per il WinBig
		/// </summary>
		AttesaWinBig=5,
		AttesaAxFermo=6,
		AttesaWinLittle=7,
	}
	#endregion

	#region enumerativo TypeSynObj

	enum TypeSynObj
	{
		YellowLed=0,
		RedLed=1,
		GreenLed=2,
		Double=3,
		Integer=4,
		Message=5,
		Line=6,
		Rectangle=7,
		Image=8,
		UnKnown=9,
		Axis=10,
		String=11,
		Timer=12,
		Date=13
	}
	#endregion

	#region enumerativo DeviceType

	public enum DeviceType
	{
		UnAssigned = 0,// Non e' ancora stato assegnato il tipo
		Unknown = UnAssigned,
		DigitalInput,//Ingresso Digitale
		DigitalOutput,//Uscita Digitale
		AnalogInput,//Ingresso Analogico
		AnalogOutput,//Uscita Analogica
		Timer,//Timer
		Counter,//Contatore
		FlagBit,//FlagBit
		FlagSwitch,//FlagSwitch
		VariabileFP,
		VariabileInt,
	}
	#endregion

	#region enumerativo DeviceSize
	/// <summary>
	/// Enum per ottenere la dimensione del box di input
	/// </summary>
	public enum DeviceSize
	{
		/// <summary>
		/// Dimensione Grandissima
		/// </summary>
		VeryBig,

		/// <summary>
		/// Dimensione Grande
		/// </summary>
		Big, 

		/// <summary>
		/// Dimensione Media
		/// </summary>
		Medium,

		/// <summary>
		/// Dimensione Piccola
		/// </summary>
		Little
	}
	#endregion
}
