/*
 * Holds one pagination link: the page number it leads to, a label text, and a CSS field that the
 * tests show holding an HTML div. The constructor stores the context and sets both strings to
 * empty, so a new link starts at page zero with empty text.
 */
using System;
using GeneXus.Application;

namespace GeneXus.Programs
{
	public class SdtSDTPaginado
	{
		public SdtSDTPaginado( IGxContext context )
		{
			this.context = context;
			gxTv_SdtSDTPaginado_Text = "";
			gxTv_SdtSDTPaginado_Css = "";
		}

		public String gxTpr_Text
		{
			get { return gxTv_SdtSDTPaginado_Text; }
			set { gxTv_SdtSDTPaginado_Text = value; }
		}

		public String gxTpr_Css
		{
			get { return gxTv_SdtSDTPaginado_Css; }
			set { gxTv_SdtSDTPaginado_Css = value; }
		}

		public int gxTpr_Nropagina
		{
			get { return gxTv_SdtSDTPaginado_Nropagina; }
			set { gxTv_SdtSDTPaginado_Nropagina = value; }
		}

		protected IGxContext context ;
		protected String gxTv_SdtSDTPaginado_Text ;
		protected String gxTv_SdtSDTPaginado_Css ;
		protected int gxTv_SdtSDTPaginado_Nropagina ;
	}

}
