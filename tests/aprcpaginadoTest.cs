/*
 * Runs aprcpaginado through execute, executeUdp and executeSubmit, checking the summary text, the
 * corrected current page and the page numbers of the returned links in order. A previous link
 * comes first when the current page is past the first. The numbered pages follow, and a next link
 * comes last when pages remain.
 */
using System;
using System.Linq;
using System.Threading;
using GeneXus.Application;
using GeneXus.Programs;
using GeneXus.Utils;
using Xunit;

public class aprcpaginadoTest
{
	/// <summary>
	/// The previous and next links carry their target page, so they appear in this list too.
	/// </summary>
	static int[] Pages( GXBaseCollection<SdtSDTPaginado> links )
	{
		return links.Select(link => link.gxTpr_Nropagina).ToArray();
	}

	[Fact]
	public void ExecuteGivesLinksAndTextUnderTenPages( )
	{
		int actual = 3;
		new aprcpaginado( ).execute(57, ref actual, 6, out GXBaseCollection<SdtSDTPaginado> links, out String paginado);
		Assert.Equal("Página 3 de 6 | Total de registros 57", paginado);
		Assert.Equal(3, actual);
		// On page 3 of 6, the previous link goes to 2, pages 1 to 6 follow, and the next link goes
		// to 4.
		Assert.Equal(new[] { 2, 1, 2, 3, 4, 5, 6, 4 }, Pages(links));
		Assert.Equal("Anterior", links[0].gxTpr_Text);
		Assert.Equal("<div class=\"txtPaginadoSel\">3</div>", links[3].gxTpr_Css);
		Assert.Equal("<div class=\"TxtPaginadoPag\">4</div>", links[4].gxTpr_Css);
		Assert.Equal("Siguiente", links[7].gxTpr_Text);
	}

	[Fact]
	public void ExecuteUdpReturnsTheText( )
	{
		int actual = 2;
		String paginado = new aprcpaginado(new GxContext( )).executeUdp(15, ref actual, 2, out GXBaseCollection<SdtSDTPaginado> links);
		Assert.Equal("Página 2 de 2 | Total de registros 15", paginado);
		// On the last page, only the previous link to 1 and pages 1 and 2 come back.
		Assert.Equal(new[] { 1, 1, 2 }, Pages(links));
	}

	[Fact]
	public void ExecuteSubmitRunsToTheEndOnThePool( )
	{
		using ManualResetEventSlim done = new ManualResetEventSlim( );
		// The queued run carries this value; it is taken away when the run has ended.
		AsyncLocal<String> caller = new AsyncLocal<String>(change => { if ( change.ThreadContextChanged && change.CurrentValue == null ) done.Set(); });
		// Set before queuing, so the pool thread's execution context carries it and clears it when
		// the work ends.
		caller.Value = "caller";
		int actual = 3;
		new aprcpaginado(new GxContext( )).executeSubmit(57, ref actual, 6, out _, out _);
		Assert.True(done.Wait(10000));
	}

	[Fact]
	public void NoRecordsGivesNoLinks( )
	{
		int actual = 1;
		new aprcpaginado( ).execute(0, ref actual, 0, out GXBaseCollection<SdtSDTPaginado> links, out String paginado);
		Assert.Equal("No se han encontrado resultados...", paginado);
		Assert.Empty(links);
	}

	[Fact]
	public void ActualBelowOneWithRecordsComesBackAsOne( )
	{
		int actual = 0;
		new aprcpaginado( ).execute(30, ref actual, 3, out GXBaseCollection<SdtSDTPaginado> links, out String paginado);
		Assert.Equal(1, actual);
		Assert.Equal("Página 1 de 3 | Total de registros 30", paginado);
		// Page 0 is raised to 1: no previous link, pages 1 to 3, next to 2.
		Assert.Equal(new[] { 1, 2, 3, 2 }, Pages(links));
	}

	[Theory]
	[InlineData(2, 1)]
	[InlineData(14, 10)]
	[InlineData(28, 21)]
	public void WindowHoldsTenPages( int actual, int first )
	{
		new aprcpaginado( ).execute(300, ref actual, 30, out GXBaseCollection<SdtSDTPaginado> links, out String paginado);
		// Skip(1) drops the previous link. With 30 pages, page 28 gives the window 21 to 30.
		Assert.Equal(Enumerable.Range(first, 10), Pages(links).Skip(1).Take(10));
	}
}
