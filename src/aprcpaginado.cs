/*
 * Builds page-navigation data for a result list from the record count, the current page and the
 * page count. It returns a collection of SDTPaginado items that carry HTML snippets, and a summary
 * text. execute copies its arguments into fields and runs initialize, which creates the first
 * empty item. It then runs executePrivate, which computes a window of up to ten page numbers
 * around the current page, adds optional previous and next items, and calls cleanup. executeSubmit
 * runs the same steps on a separate instance on the thread pool.
 */
using System;
using System.Threading;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Application;
using GeneXus.Utils;
using GeneXus.Web;
using GxClasses.Web;
using GeneXus.Http;
using GeneXus.Procedure;
using GeneXus.Http.Client;

namespace GeneXus.Programs
{
	public class aprcpaginado : GXProcedure
	{
		/// <summary>
		/// Standalone constructor: it owns a new context, so cleanup closes its connections.
		/// </summary>
		public aprcpaginado( )
		{
			context = new GxContext( );
			DataStoreUtil.LoadDataStores( context);
			IsMain = true;
			context.SetDefaultTheme("TemaAdminLTE");
		}

		/// <summary>
		/// Constructor for calls from other programs; it reuses the caller's context and leaves its
		/// connections open.
		/// </summary>
		public aprcpaginado( IGxContext context )
		{
			this.context = context;
			IsMain = false;
		}

		public void release( )
		{
		}

		public void execute( int aP0_totalregistros ,
							 ref int aP1_actual ,
							 int aP2_total ,
							 out GXBaseCollection<SdtSDTPaginado> aP3_SDTPaginado ,
							 out String aP4_paginado )
		{
			this.AV16totalregistros = aP0_totalregistros;
			this.AV8actual = aP1_actual;
			this.AV15total = aP2_total;
			this.AV13SDTPaginado = new GXBaseCollection<SdtSDTPaginado>( context, "SDTPaginado", "Intranetu8");
			this.AV12paginado = "" ;
			initialize();
			executePrivate();
			aP1_actual=this.AV8actual;
			aP3_SDTPaginado=this.AV13SDTPaginado;
			aP4_paginado=this.AV12paginado;
		}

		public String executeUdp( int aP0_totalregistros ,
								  ref int aP1_actual ,
								  int aP2_total ,
								  out GXBaseCollection<SdtSDTPaginado> aP3_SDTPaginado )
		{
			execute(aP0_totalregistros, ref aP1_actual, aP2_total, out aP3_SDTPaginado, out aP4_paginado);
			return AV12paginado ;
		}

		public void executeSubmit( int aP0_totalregistros ,
								   ref int aP1_actual ,
								   int aP2_total ,
								   out GXBaseCollection<SdtSDTPaginado> aP3_SDTPaginado ,
								   out String aP4_paginado )
		{
			aprcpaginado objaprcpaginado;
			objaprcpaginado = new aprcpaginado();
			objaprcpaginado.AV16totalregistros = aP0_totalregistros;
			objaprcpaginado.AV8actual = aP1_actual;
			objaprcpaginado.AV15total = aP2_total;
			objaprcpaginado.AV13SDTPaginado = new GXBaseCollection<SdtSDTPaginado>( context, "SDTPaginado", "Intranetu8");
			objaprcpaginado.AV12paginado = "" ;
			objaprcpaginado.context.SetSubmitInitialConfig(context);
			objaprcpaginado.initialize();
			// The queued instance does the work on a pool thread, and this call returns without
			// waiting for it.
			ThreadPool.QueueUserWorkItem(GXProcedure.PropagateCulture(new WaitCallback(executePrivateCatch)), objaprcpaginado);
			aP1_actual=this.AV8actual;
			aP3_SDTPaginado=this.AV13SDTPaginado;
			aP4_paginado=this.AV12paginado;
		}

		private void executePrivateCatch( Object stateInfo )
		{
			try
			{
				((aprcpaginado)stateInfo).executePrivate();
			}
			catch ( Exception e )
			{
				// The failure is logged and then rethrown, so it still reaches the pool thread.
				GXUtil.SaveToEventLog("Design", e);
				throw;
			}
		}

		void executePrivate( )
		{
			AV17NroPaginas = 10;
			// With ten pages, the window reaches five pages past the current one and spans nine
			// pages back from its last page.
			AV18sumaNro = (short)(AV17NroPaginas/2);
			AV19restarNro = (short)(AV17NroPaginas-1);
			if ( AV15total > 0 )
			{
				if ( AV15total >= AV17NroPaginas )
				{
					// For example, with total 20 and current page 8, fin is 13 and inicio is 4.
					// With current page 18, fin is capped at 20 and inicio is 11.
					if ( AV15total >= AV8actual + AV18sumaNro )
					{
						AV9fin = AV8actual+AV18sumaNro;
						if ( AV9fin - AV19restarNro >= 1 )
						{
							AV11inicio = AV9fin-AV19restarNro;
						}
						else
						{
							// With current page 2, fin - 9 would be -2, so the window is pinned to
							// pages 1 to 10.
							AV11inicio = 1;
							AV9fin = AV11inicio+AV19restarNro;
						}
					}
					else
					{
						AV9fin = AV15total;
						if ( AV9fin - AV19restarNro >= 1 )
						{
							AV11inicio = AV9fin-AV19restarNro;
						}
						else
						{
							AV11inicio = 1;
							AV9fin = AV11inicio+AV19restarNro;
						}
					}
				}
				else
				{
					AV11inicio = 1;
					AV9fin = AV15total;
				}
			}
			else
			{
				// With no pages, fin is 0, and no page numbers or summary are produced.
				AV11inicio = 0;
				AV9fin = 0;
			}
			// Adds a previous item that points to page actual-1. Otherwise, when records exist, a
			// current page of 1 or less is reset to 1, and the summary and selection below use
			// that value.
			if ( AV8actual > 1 )
			{
				AV14SDTPaginadoItem.gxTpr_Text = "Anterior";
				AV14SDTPaginadoItem.gxTpr_Css = "<div class=\"txtAnterior\"><i class=\"fa fa-long-arrow-left\" aria-hidden=\"true\"></i> "+AV14SDTPaginadoItem.gxTpr_Text+"</div>";
				AV14SDTPaginadoItem.gxTpr_Nropagina = AV8actual-1;
				AV13SDTPaginado.Add(AV14SDTPaginadoItem, 0);
				// A fresh item is created after each Add so that later assignments don't change
				// the entry already stored.
				AV14SDTPaginadoItem = new SdtSDTPaginado(context);
			}
			else if ( AV16totalregistros > 0 )
			{
				AV8actual = 1;
			}
			AV10i = AV11inicio;
			if ( AV9fin > 0 )
			{
				AV12paginado = "Página "+StringUtil.Trim( StringUtil.Str( AV8actual, 6, 0))+" de "+StringUtil.Trim( StringUtil.Str( AV15total, 6, 0))+" | Total de registros "+StringUtil.Trim( StringUtil.Str( AV16totalregistros, 6, 0));
				while ( AV10i <= AV9fin )
				{
					AV14SDTPaginadoItem.gxTpr_Text = StringUtil.Trim( StringUtil.Str( AV10i, 6, 0));
					// Only the current page gets the selected style.
					if ( AV10i == AV8actual )
					{
						AV14SDTPaginadoItem.gxTpr_Css = "<div class=\"txtPaginadoSel\">"+AV14SDTPaginadoItem.gxTpr_Text+"</div>";
					}
					else
					{
						AV14SDTPaginadoItem.gxTpr_Css = "<div class=\"TxtPaginadoPag\">"+AV14SDTPaginadoItem.gxTpr_Text+"</div>";
					}
					AV14SDTPaginadoItem.gxTpr_Nropagina = AV10i;
					AV13SDTPaginado.Add(AV14SDTPaginadoItem, 0);
					AV14SDTPaginadoItem = new SdtSDTPaginado(context);
					AV10i = AV10i+1;
				}
			}
			else
			{
				AV12paginado = "No se han encontrado resultados...";
			}
			// Adds a next item that points to page actual+1 whenever the current page is below the
			// page count. This check also runs when no page numbers were listed.
			if ( AV8actual < AV15total )
			{
				AV14SDTPaginadoItem.gxTpr_Text = "Siguiente";
				AV14SDTPaginadoItem.gxTpr_Css = "<div class=\"txtSiguiente\">"+AV14SDTPaginadoItem.gxTpr_Text+" <i class=\"fa fa-long-arrow-right\" aria-hidden=\"true\"></i></div>";
				AV14SDTPaginadoItem.gxTpr_Nropagina = AV8actual+1;
				AV13SDTPaginado.Add(AV14SDTPaginadoItem, 0);
				AV14SDTPaginadoItem = new SdtSDTPaginado(context);
			}
			cleanup();
		}

		public override void cleanup( )
		{
			CloseOpenCursors();
			// Connections are closed only when this instance created its own context.
			if ( IsMain )
			{
				context.CloseConnections();
			}
			exitApplication();
		}

		protected void CloseOpenCursors( )
		{
		}

		public override void initialize( )
		{
			AV14SDTPaginadoItem = new SdtSDTPaginado(context);
			context.Gx_err = 0;
		}

		/// <summary>
		/// Window size and its derived offsets are recomputed on every run.
		/// </summary>
		private short AV17NroPaginas ;
		private short AV18sumaNro ;
		private short AV19restarNro ;
		private int AV16totalregistros ;
		private int AV8actual ;
		private int AV15total ;
		private int AV9fin ;
		private int AV11inicio ;
		private int AV10i ;
		private String AV12paginado ;
		private String aP4_paginado ;
		private GXBaseCollection<SdtSDTPaginado> AV13SDTPaginado ;
		private SdtSDTPaginado AV14SDTPaginadoItem ;
	}

}
