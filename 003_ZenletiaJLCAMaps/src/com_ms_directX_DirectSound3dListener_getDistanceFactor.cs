/*
 * Implements a callable closure that inspects the shape of one argument expression and dispatches
 * on it, much like a pattern-matching rule. apply binds the incoming arguments under z138399, and
 * z139063 tries three matchers in a fixed order: a form headed by m38418, then a form headed by
 * m38426, then a last matcher that hands back its starting frame untouched. Each matcher returns
 * either a frame of bindings or the empty stream. The first non-empty result is adjoined to the
 * environment before its branch builds calls to functions looked up there. The m38418 matcher
 * resumes through call with label 0, and the first branch resumes through ifmethod with labels 72
 * and 71.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using System;

namespace Zenletia.JLCA.Maps
{
	/// <summary>
	/// Declares no fields of its own; the bindings for each call live in the environments built in
	/// apply and z139063.
	/// </summary>
	public class com_ms_directX_DirectSound3dListener_getDistanceFactor : ClosureAtom
	{
		/// <summary>
		/// Keeps the given environment in the base closure so that apply can extend it on every
		/// call.
		/// </summary>
		public com_ms_directX_DirectSound3dListener_getDistanceFactor( Environment env ) : base( env )
		{
		}
		// Closure link
		public override Flowable apply( Compound args, Flowable exp, Globals globals )
		{
			// Matches the raw argument list against pattern z138399 and yields an extended
			// environment, from which z139063 reads z138399 back.
			Environment newenv = MUtils.mmpat( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.z138399, args, env );
			return z139063( newenv, globals );
		}
		public Flowable z139063( Environment env, Globals globals )
		{
			// Only the head of the bound value is examined, so every matcher below sees a single
			// expression.
			Sexp argsHead = env.lookupVariable( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.z138399 ).getHead();
			Flowable res;
			// Each matcher starts from the same empty frame, so bindings made by a failed attempt
			// never leak into the next one.
			Frame bframe = PairFrame.nil;
			// Order matters: the m38418 form is tried first and the catch-all matcher last, so a
			// more specific shape always wins over the generic branch.
			if ((res = m39068( argsHead, bframe, env, globals )) != KStream.theEmptyStream)
			{
				// Only the first frame of the match stream is used; any further alternative frames
				// are ignored.
				env = env.adjoin( (Frame)res.getHead() );
				// Applies m38464 to a two-element list: the bound z138411 value and the result of
				// calling z138465 with no arguments. The resulting stream is flatmapped into an
				// ifinternalfunction carrying labels 72 and 71, which call back into ifmethod with
				// this adjoined environment.
				return env.lookupVariable( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.m38464 ).apply( env.lookupVariable( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.z138411 ).cross( Compound.consFunc, env.lookupVariable( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.z138465 ).apply( Compound.nil, null, globals ).cross( Compound.consFunc, Compound.nil ) ), null, globals ).flatmap( new ifinternalfunction( 72, 71, this, env, globals ) );
			}
			else if ((res = z139071( argsHead, bframe, env, globals )) != KStream.theEmptyStream)
			{
				env = env.adjoin( (Frame)res.getHead() );
				// Applies z138427 to a list whose first element is FALSE. Its second element nests
				// calls to m38428, z138429, m38430, z138431, z138477 and z138479, the constant
				// z139069, the value produced by running m38480 over the bound m38530 expression,
				// and a z138403 call on the constant m7352.
				return env.lookupVariable( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.z138427 ).apply( Globals.FALSE.cross( Compound.consFunc, env.lookupVariable( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.m38428 ).apply( env.lookupVariable( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.z138429 ).apply( Compound.nil, null, globals ).cross( Compound.consFunc, env.lookupVariable( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.m38430 ).apply( Compound.nil, null, globals ).cross( Compound.consFunc, Compound.nil ) ), null, globals ).cross( Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxxx.z139069.cross( Compound.consFunc, env.lookupVariable( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.z138431 ).apply( env.lookupVariable( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.z138477 ).apply( env.lookupVariable( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.m38478 ).apply( Compound.nil, null, globals ).cross( Compound.consFunc, env.lookupVariable( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.z138479 ).apply( MUtils.theexecuting( new Compound( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.m38480, Compound.nil ), env.lookupVariable( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.m38530 ) ).cross( Compound.consFunc, Compound.nil ), null, globals ).cross( Compound.consFunc, env.lookupVariable( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.z138795 ).apply( Compound.nil, null, globals ).cross( Compound.consFunc, Compound.nil ) ) ), null, globals ).cross( Compound.consFunc, Compound.nil ), null, globals ).cross( Compound.consFunc, env.lookupVariable( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.z138403 ).apply( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxxx.m7352.cross( Compound.consFunc, Compound.nil ), null, globals ).cross( Compound.consFunc, Compound.nil ) ) ) ) ), null, globals );
			}
			else if ((res = m39072( argsHead, PairFrame.nil, env, globals )) != KStream.theEmptyStream)
			{
				env = env.adjoin( (Frame)res.getHead() );
				// The fallback branch yields Compound.nil rather than FALSE.
				return Compound.nil;
			}
			// Reached only when all three matchers return the empty stream.
			return Globals.FALSE;
		}
		public Flowable m39072( Sexp expr, Frame cframe, Environment env, Globals globals )
		{
			// Accepts any expression and returns the incoming frame with no new bindings.
			return cframe;
		}
		public Flowable z139071( Sexp exp, Frame cframe, Environment env, Globals globals )
		{
			// Succeeds only when the expression is a compound headed by m38426; its argument tail
			// then goes to m39070.
			if ((exp = WfeHelper.wfeFunctorCheckExpression( exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.m38426 )) != null)
				return m39070( ( (Compound)exp ).cdr, cframe, env, globals );
			return KStream.theEmptyStream;
		}
		public Flowable m39070( Compound exp, Frame cframe, Environment env, Globals globals )
		{
			// Requires exactly one argument. For example, (x) binds m38530 to x, while () or (x y)
			// give the empty stream.
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				cframe = cframe.addBinding( new Binding( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.m38530, (Flowable)exp.car ) );
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		public Flowable m39068( Sexp exp, Frame cframe, Environment env, Globals globals )
		{
			// Succeeds only for a compound headed by m38418; its argument tail then goes to
			// z139067.
			if ((exp = WfeHelper.wfeFunctorCheckExpression( exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.m38418 )) != null)
				return z139067( ( (Compound)exp ).cdr, cframe, env, globals );
			return KStream.theEmptyStream;
		}
		public Flowable z139067( Compound exp, Frame cframe, Environment env, Globals globals )
		{
			if (exp != Compound.nil)
			{
				// Matches the first argument as a z138415 form. Every frame that produces is then
				// passed, through call label 0, to m39064 with the remaining arguments, so both
				// parts must match.
				return m39066( exp.car, cframe, env, globals ).flatmap( new GenericInternalFunction( (DelayedCallInterface)this, 0, new object[] { exp.cdr, env, globals } ) );
			}
			// An m38418 form with no arguments cannot match.
			return KStream.theEmptyStream;
		}
		public Flowable m39064( Compound exp, Frame cframe, Environment env, Globals globals )
		{
			// The arguments after the z138415 form must be exactly one expression, which is bound
			// to m38530.
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				cframe = cframe.addBinding( new Binding( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.m38530, (Flowable)exp.car ) );
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		public Flowable m39066( Sexp exp, Frame cframe, Environment env, Globals globals )
		{
			// Checks that the first argument is headed by z138415 before its two parts are read.
			if ((exp = WfeHelper.wfeFunctorCheckExpression( exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.z138415 )) != null)
				return z139065( ( (Compound)exp ).cdr, cframe, env, globals );
			return KStream.theEmptyStream;
		}
		public Flowable z139065( Compound exp, Frame cframe, Environment env, Globals globals )
		{
			// Needs exactly two parts. For example, (a b) binds z138411 to a and m38412 to b,
			// while one or three parts give the empty stream.
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding( new Binding( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.z138411, (Flowable)exp.car ) );
				exp = (Compound)exp.cdr;
				cframe = cframe.addBinding( new Binding( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.m38412, (Flowable)exp.car ) );
				exp = (Compound)exp.cdr;
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		// Method call and ifthen/ifelse
		public override Flowable call( int label, object[] state, Sexp arg )
		{
			// Unknown labels leave the result null.
			Flowable result = null;
			switch (label)
			{
				// Label 0 is the continuation set up in z139067: state holds the remaining
				// arguments, the environment and the globals, and arg is the frame produced by the
				// z138415 match.
				case 0:
					result = m39064( (Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2] );
					break;
			}
			return result;
		}
		public override Flowable ifmethod( int label, Environment env, Globals globals )
		{
			// Labels other than 71 and 72 return null.
			Flowable result = null;
			switch (label)
			{
				// Label 71 applies z138419 to two values. The first is m38420 over the z138421
				// result for the bound z138411 value and the constant z139069. The second is
				// m38564 over z138459, which combines a z138403 call on z11989 with z138463 over
				// z138421 of m38530 and z138423 of m5032.
				case 71:
					result = env.lookupVariable( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.z138419 ).apply( env.lookupVariable( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.m38420 ).apply( env.lookupVariable( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.z138421 ).apply( env.lookupVariable( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.z138411 ).cross( Compound.consFunc, Compound.nil ), null, globals ).cross( Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxxx.z139069.cross( Compound.consFunc, Compound.nil ) ), null, globals ).cross( Compound.consFunc, env.lookupVariable( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.m38564 ).apply( env.lookupVariable( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.z138459 ).apply( env.lookupVariable( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.z138403 ).apply( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxxx.z11989.cross( Compound.consFunc, Compound.nil ), null, globals ).cross( Compound.consFunc, env.lookupVariable( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.z138463 ).apply( env.lookupVariable( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.z138421 ).apply( env.lookupVariable( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.m38530 ).cross( Compound.consFunc, Compound.nil ), null, globals ).cross( Compound.consFunc, env.lookupVariable( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.z138423 ).apply( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxxx.m5032.cross( Compound.consFunc, Compound.nil ), null, globals ).cross( Compound.consFunc, Compound.nil ) ), null, globals ).cross( Compound.consFunc, Compound.nil ) ), null, globals ).cross( Compound.consFunc, Compound.nil ), null, globals ).cross( Compound.consFunc, Compound.nil ) ), null, globals );
					break;
				// Label 72 also applies z138419, but here m38420 gets a z138403 call on z126659
				// and z139069. Its second value is z138423 wrapped around m38564 and z138459,
				// combining a z138403 call on m38792 with z138421 of the bound m38530.
				case 72:
					result = env.lookupVariable( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.z138419 ).apply( env.lookupVariable( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.m38420 ).apply( env.lookupVariable( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.z138403 ).apply( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxxx.z126659.cross( Compound.consFunc, Compound.nil ), null, globals ).cross( Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxxx.z139069.cross( Compound.consFunc, Compound.nil ) ), null, globals ).cross( Compound.consFunc, env.lookupVariable( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.z138423 ).apply( env.lookupVariable( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.m38564 ).apply( env.lookupVariable( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.z138459 ).apply( env.lookupVariable( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.z138403 ).apply( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxxx.m38792.cross( Compound.consFunc, Compound.nil ), null, globals ).cross( Compound.consFunc, env.lookupVariable( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.z138421 ).apply( env.lookupVariable( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.m38530 ).cross( Compound.consFunc, Compound.nil ), null, globals ).cross( Compound.consFunc, Compound.nil ) ), null, globals ).cross( Compound.consFunc, Compound.nil ), null, globals ).cross( Compound.consFunc, Compound.nil ), null, globals ).cross( Compound.consFunc, Compound.nil ) ), null, globals );
					break;
			}
			return result;
		}
	}
}
