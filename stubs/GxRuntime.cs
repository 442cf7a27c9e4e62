// Stand-in for the GeneXus runtime, written from the callers in src/ alone: only the members that they call.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading;
using GeneXus.Application;

namespace GeneXus.Web { }
namespace GxClasses.Web { }
namespace GeneXus.Http.Client { }

namespace GeneXus.Application
{
	public interface IGxContext
	{
		short Gx_err { get; set; }
		String Theme { get; }
		void SetDefaultTheme( String theme );
		void SetSubmitInitialConfig( IGxContext context );
		void CloseConnections( );
	}

	public class GxContext : IGxContext
	{
		public short Gx_err { get; set; }
		public String Theme { get; private set; }

		public void SetDefaultTheme( String theme )
		{
			Theme = theme;
		}

		public void SetSubmitInitialConfig( IGxContext context )
		{
			Theme = context.Theme;
		}

		// The procedure reads no database: there is no connection to close.
		public void CloseConnections( )
		{
		}
	}
}

namespace GeneXus.Data.NTier
{
	public static class DataStoreUtil
	{
		// The procedure reads no database: there is no data store to load.
		public static void LoadDataStores( IGxContext context )
		{
		}
	}
}

namespace GeneXus.Procedure
{
	public abstract class GXProcedure
	{
		protected IGxContext context ;
		protected bool IsMain ;

		public abstract void initialize( );

		public abstract void cleanup( );

		protected void exitApplication( )
		{
		}

		public static WaitCallback PropagateCulture( WaitCallback callback )
		{
			CultureInfo culture = CultureInfo.CurrentCulture;
			CultureInfo uiCulture = CultureInfo.CurrentUICulture;
			return state => {
				CultureInfo.CurrentCulture = culture;
				CultureInfo.CurrentUICulture = uiCulture;
				callback(state);
			};
		}
	}
}

namespace GeneXus.Utils
{
	public class GXBaseCollection<T> : List<T>
	{
		/// <summary>
		/// This stub ignores the context, item type name and namespace, unlike the GeneXus
		/// collection, which keeps them for serialization.
		/// </summary>
		public GXBaseCollection( IGxContext context, String type, String nameSpace )
		{
		}

		public void Add( T item, int index )
		{
			if ( index == 0 )
				Add(item);
			else
				Insert(index - 1, item);
		}
	}

	public static class StringUtil
	{
		public static String Str( decimal value, int length, int decimals )
		{
			String text = Math.Round(value, decimals, MidpointRounding.AwayFromZero).ToString("F" + decimals, CultureInfo.InvariantCulture);
			return text.Length > length ? new String('*', length) : text.PadLeft(length);
		}

		public static String Trim( String text )
		{
			return text.Trim();
		}
	}

	public static class GXUtil
	{
		public static void SaveToEventLog( String source, Exception e )
		{
			Console.Error.WriteLine(source + ": " + e);
		}
	}
}
