using System;

namespace draleVio
{
	static class Program
	{
		/// <summary>
		/// Each argument is one request file (...\Sorgu\x.srg). Every file gets a new Process,
		/// because an instance keeps the first request's credentials.
		/// </summary>
		[STAThread]
		static void Main(string[] args)
		{
			foreach (string file in args)
			{
				new EReceteDeneme.Business.Process().Start(file);
			}
		}
	}
}
