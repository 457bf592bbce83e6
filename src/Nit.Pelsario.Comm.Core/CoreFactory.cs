/*
 * Hands out one shared Core, created on the first request, to COM clients through GetCoreObject
 * and to .NET code through GetCore.
 */
using System;
using System.Runtime.InteropServices;

namespace Nit.Pelsario.Comm.Core
{
	[Guid("FC097EAD-A763-4840-9D52-2B343976E5F0")]
	[ClassInterface(ClassInterfaceType.AutoDual)]
	public class CoreFactory
	{
		public CoreFactory()
		{
		}

		#region Metodi definiti dal nostro sviluppatore
				
		[DispId(1)]
		public Core GetCoreObject()
		{
			return CoreFactory.GetCore();
		}

		/// <summary>
		/// Process-wide instance returned by every factory object.
		/// </summary>
		[ComVisible(false)]
		private static Core core=null;

		#endregion

		#region Metodi pubblici

		/// <summary>
		/// Restituisce il riferimento al core.
		/// </summary>
		/// <returns></returns>
		[ComVisible(false)]
		public static Core GetCore()
		{
			if(core==null)
				core=new Core();
			return core;
		}

		#endregion
	}
}
