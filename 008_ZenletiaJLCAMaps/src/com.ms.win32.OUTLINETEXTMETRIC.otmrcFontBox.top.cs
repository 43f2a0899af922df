/*
 * Matches its argument list, bound under m8 by MUtils.mmpat, against a pattern: the head must pass
 * WfeHelper.wfeFunctorCheckExpression with m30 and carry exactly two more elements, which Expr6
 * binds to m26 and z127. On a match that frame is adjoined and Expr7 computes the result from m26
 * and the constant xxxxx.m934; otherwise Expr3 returns Compound.nil or Globals.FALSE. Nothing is
 * stored on the instance between calls.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;

namespace Zenletia.JLCA.Maps
{
  public class com_ms_win32_OUTLINETEXTMETRIC_otmrcFontBox_top : ClosureAtom 
  {
	
	  public com_ms_win32_OUTLINETEXTMETRIC_otmrcFontBox_top ( Environment env ) : base( env )
		{}
			
    public override Flowable apply( Compound args, Flowable exp, Globals globals ) 
	  {
		  Environment env = null;
		env = MUtils.mmpat( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8, args, base.env );
		return Expr3( env, globals );
	  }

	  /// <summary>
	  /// The tests run in order, each starting from the empty frame PairFrame.nil: Expr4 first,
	  /// which leads to Expr7's result, then Expr5, which leads to Compound.nil; if neither result
	  /// differs from KStream.theEmptyStream the answer is Globals.FALSE.
	  /// </summary>
	  public Flowable Expr3( Environment env, Globals globals ) 
	  {
		Sexp expr = env.lookupVariable( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8 ).getHead();
		Flowable cframes = null;
		Frame cframe = PairFrame.nil;
		if ( ( cframes = Expr4( expr, cframe, env, globals ) ) != KStream.theEmptyStream) 
		{
			env = env.adjoin( (Frame) cframes.getHead() );
			return Expr7( env, globals );
		} 
		else if ( ( cframes = Expr5( expr, PairFrame.nil, env, globals ) ) != KStream.theEmptyStream )
		{
			env = env.adjoin( (Frame) cframes.getHead() );
			return Compound.nil;
		}
		return Globals.FALSE;
	  }

	  /// <summary>
	  /// Returns the frame it was given, unchanged, and never reads expr; called from Expr3, that
	  /// frame is PairFrame.nil.
	  /// </summary>
	  public Flowable Expr5( Sexp expr, Frame cframe, Environment env, Globals globals ) 
	  {
		return cframe;
	  }

	  public Flowable Expr7( Environment env, Globals globals ) 
	  {
	// Applies the value of z113 to z1523 crossed with Compound.nil, and forceAllSolutions makes
	// that call run to completion before the return line; its own result is discarded.
	env.lookupVariable( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z113 ).apply( env.lookupVariable( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z1523 ).cross( Compound.consFunc, Compound.nil ), null, globals ).forceAllSolutions();
// m32 receives m26's value crossed with nil; that result, crossed with xxxxx.m934 and nil, is
// passed to m16, whose value is returned.
return env.lookupVariable( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m16 ).apply( env.lookupVariable( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m32 ).apply( env.lookupVariable( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m26 ).cross( Compound.consFunc, Compound.nil ), null, globals ).cross( Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxxx.m934.cross( Compound.consFunc, Compound.nil ) ), null, globals );
	  }

	  public Flowable Expr4( Sexp exp, Frame cframe, Environment env, Globals globals ) 
	  {
		if( ( exp = WfeHelper.wfeFunctorCheckExpression( exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m30 ) ) != null )
  	  return Expr6( ( (Compound) exp ).cdr, cframe, env, globals );
  return KStream.theEmptyStream;
	  }

	  public Flowable Expr6( Compound exp, Frame cframe, Environment env, Globals globals ) 
	  {
		// With a rest of (a b), a is bound to m26 and b to z127 and the frame is returned; a rest
		// of (a) or (a b c) yields KStream.theEmptyStream, so Expr3 moves on to Expr5.
		if ( exp.Length() == 2 ) 
		{
			cframe = cframe.addBinding( new Binding( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m26, (Flowable) exp.car ) );
			exp = exp.cdr;
			cframe = cframe.addBinding( new Binding( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z127, (Flowable) exp.car ) );
			exp = exp.cdr;
			return cframe;
		}
		return KStream.theEmptyStream;
	  }
  } 
} // Zenletia.JLCA.Maps.com_ms_win32_OUTLINETEXTMETRIC_otmrcFontBox_top
