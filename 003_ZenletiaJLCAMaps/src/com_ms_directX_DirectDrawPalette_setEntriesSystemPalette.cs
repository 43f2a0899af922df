/*
 * Implements a callable runtime closure that matches its argument against three clause shapes in
 * order, and for the first that fits builds a result from functions looked up in the environment.
 * apply binds the arguments to one pattern variable. z136753 then takes the head of that value and
 * tries the matchers m36758, z136761 and m36762. Each matcher returns a Frame of bindings or
 * KStream.theEmptyStream for no match. On success the frame is adjoined to the environment so the
 * result expression can look up the bound names. The first clause matches in two stages: it
 * matches a nested sub-pattern first, and then matches the rest of the list through flatmap, which
 * calls back into call with label 0.
 */
using System;

#pragma warning disable RECS0017 // Check namespace does not match file name
#pragma warning disable RECS0018 // Possible unintended string comparison
#pragma warning disable RECS0165 // Asynchronous methods should return a Task instead of void

namespace Zenletia.JLCA.Maps
{
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.matcher;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.utils;
	using System.Threading.Tasks;

	/// <summary>
	/// Keeps no state beyond the environment given to the base class; all matching state travels in
	/// Frame values and in the state array handed to call.
	/// </summary>
	public class com_ms_directX_DirectDrawPalette_setEntriesSystemPalette : ClosureAtom
	{
		public com_ms_directX_DirectDrawPalette_setEntriesSystemPalette ( Environment env ) : base ( env ) { }

		public override Flowable apply ( Compound args , Flowable exp , Globals globals )
		{
			Environment env;
			// mmpat matches args against the pattern variable m33076 and returns a new environment
			// built on the closure's own env, so later lookups see both the captured scope and the
			// argument binding.
			env = MUtils.mmpat ( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33076 , args , this.env ) ;
			return z136753 ( env , globals );
		}

		public Flowable z136753 ( Environment env , Globals globals )
		{
			// The argument is stored under m33076; getHead takes its first element, which is the
			// expression every clause below is matched against.
			Sexp list1 = env.lookupVariable ( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33076 ).getHead ();
			Flowable returnAndBinds;
			// Each clause starts from an empty frame, and bindings are added only by a successful
			// match.
			Frame cframe = PairFrame.nil;
			// Clause order matters: a later clause is tried only when every earlier matcher
			// returned the empty stream.
			if ( ( returnAndBinds = this.m36758 ( list1 , cframe , env , globals ) ) != KStream.theEmptyStream )
			{
				// Only the head of the returned stream is used, so if matching yields several
				// frames, only the first one drives the result.
				env = env.adjoin ( ( Frame )( object )returnAndBinds.getHead () );
				// Builds the argument list for m33098 from nested applications. With
				// Compound.consFunc, cross prepends a value to a list, so x.cross(consFunc,
				// Compound.nil) is a one-element list. The result combines m33088 from the inner
				// sub-pattern with z133093 and m33094 from the outer list, each wrapped by m33100,
				// plus the constant z136759.
				return env.lookupVariable ( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33098 ).apply ( env.lookupVariable ( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133099 ).apply ( env.lookupVariable ( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33100 ).apply ( env.lookupVariable ( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33088 ).cross ( Compound.consFunc , Compound.nil ) , null , globals ).cross ( Compound.consFunc , ( ( Sexp )pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxxx.z136759 ).cross ( Compound.consFunc , Compound.nil ) ) , null , globals ).cross ( Compound.consFunc , env.lookupVariable ( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133101 ).apply ( env.lookupVariable ( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133147 ).apply ( env.lookupVariable ( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33080 ).apply ( ( ( Sexp )pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxxx.m13128 ).cross ( Compound.consFunc , Compound.nil ) , null , globals ).cross ( Compound.consFunc , env.lookupVariable ( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33100 ).apply ( env.lookupVariable ( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133093 ).cross ( Compound.consFunc , Compound.nil ) , null , globals ).cross ( Compound.consFunc , Compound.nil ) ) , null , globals ).cross ( Compound.consFunc , env.lookupVariable ( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133147 ).apply ( env.lookupVariable ( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33080 ).apply ( ( ( Sexp )pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxxx.m13128 ).cross ( Compound.consFunc , Compound.nil ) , null , globals ).cross ( Compound.consFunc , env.lookupVariable ( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33100 ).apply ( env.lookupVariable ( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33094 ).cross ( Compound.consFunc , Compound.nil ) , null , globals ).cross ( Compound.consFunc , Compound.nil ) ) , null , globals ).cross ( Compound.consFunc , Compound.nil ) ) , null , globals ).cross ( Compound.consFunc , Compound.nil ) ) , null , globals );
			}
			else if ( ( returnAndBinds = this.z136761 ( list1 , cframe , env , globals ) ) != KStream.theEmptyStream )
			{
				// Here the frame holds z133093 and m33094, bound by m36760.
				env = env.adjoin ( ( Frame )( object )returnAndBinds.getHead () );
				// Calls z133105 with Globals.TRUE first, then an m33106 call on two zero-argument
				// calls, then the constant z136759, then a z133109 call. Inside that call, z133093
				// and m33094 are each passed through MUtils.theexecuting with a one-element list
				// holding z133113 before m33112 is applied to them.
				return env.lookupVariable ( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133105 ).apply ( ( ( Sexp )Globals.TRUE ).cross ( Compound.consFunc , env.lookupVariable ( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33106 ).apply ( env.lookupVariable ( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133107 ).apply ( Compound.nil , null , globals ).cross ( Compound.consFunc , env.lookupVariable ( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33108 ).apply ( Compound.nil , null , globals ).cross ( Compound.consFunc , Compound.nil ) ) , null , globals ).cross ( Compound.consFunc , ( ( Sexp )pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxxx.z136759 ).cross ( Compound.consFunc , env.lookupVariable ( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133109 ).apply ( env.lookupVariable ( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33110 ).apply ( env.lookupVariable ( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133111 ).apply ( Compound.nil , null , globals ).cross ( Compound.consFunc , env.lookupVariable ( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33112 ).apply ( MUtils.theexecuting ( new Compound ( ( Sexp )pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133113 , Compound.nil ) , env.lookupVariable ( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133093 ) ).cross ( Compound.consFunc , Compound.nil ) , null , globals ).cross ( Compound.consFunc , env.lookupVariable ( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33080 ).apply ( ( ( Sexp )pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxxx.m13128 ).cross ( Compound.consFunc , Compound.nil ) , null , globals ).cross ( Compound.consFunc , Compound.nil ) ) ) , null , globals ).cross ( Compound.consFunc , env.lookupVariable ( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33110 ).apply ( env.lookupVariable ( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133111 ).apply ( Compound.nil , null , globals ).cross ( Compound.consFunc , env.lookupVariable ( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33112 ).apply ( MUtils.theexecuting ( new Compound ( ( Sexp )pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133113 , Compound.nil ) , env.lookupVariable ( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33094 ) ).cross ( Compound.consFunc , Compound.nil ) , null , globals ).cross ( Compound.consFunc , env.lookupVariable ( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33080 ).apply ( ( ( Sexp )pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxxx.m13128 ).cross ( Compound.consFunc , Compound.nil ) , null , globals ).cross ( Compound.consFunc , Compound.nil ) ) ) , null , globals ).cross ( Compound.consFunc , env.lookupVariable ( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33080 ).apply ( ( ( Sexp )pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxxx.m7352 ).cross ( Compound.consFunc , Compound.nil ) , null , globals ).cross ( Compound.consFunc , Compound.nil ) ) ) , null , globals ).cross ( Compound.consFunc , Compound.nil ) ) ) ) , null , globals );
			}
			else if ( ( returnAndBinds = this.m36762 ( list1 , PairFrame.nil , env , globals ) ) != KStream.theEmptyStream )
			{
				// This clause binds nothing, so the adjoin leaves lookups unchanged and the result
				// is the empty list Compound.nil.
				env = env.adjoin ( ( Frame )( object )returnAndBinds.getHead () );
				return Compound.nil;
			}
			else
				return Globals.FALSE;
		}

		/// <summary>
		/// Ignores the expression and returns the incoming frame unchanged, so whether the third
		/// clause fits depends only on that frame and not on the input.
		/// </summary>
		public Flowable m36762 ( Sexp expr , Frame cframe , Environment env , Globals globals ) => cframe;

		public Flowable z136761 ( Sexp exp , Frame cframe , Environment env , Globals globals )
		{
			// wfeFunctorCheckExpression returns the expression when its functor is m33104 and null
			// otherwise; on a match, only the argument list after the functor is passed on.
			if ( ( exp = WfeHelper.wfeFunctorCheckExpression ( exp , pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33104 ) ) != null ) return this.m36760 ( ( ( Compound )( object )exp ).cdr , cframe , env , globals );
			else
				return KStream.theEmptyStream;
		}

		public Flowable m36760 ( Compound exp , Frame cframe , Environment env , Globals globals )
		{
			// Exactly two arguments are required, so a list of one or three elements fails. For
			// (m33104 a b), a is bound to z133093 and b to m33094.
			if ( exp.Length () == 2 )
			{
				cframe = cframe.addBinding ( new Binding ( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133093 , ( Flowable )exp.car ) );
				exp = exp.cdr;
				cframe = cframe.addBinding ( new Binding ( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33094 , ( Flowable )exp.car ) );
				exp = exp.cdr;
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}

		public Flowable m36758 ( Sexp exp , Frame cframe , Environment env , Globals globals )
		{
			// Same functor test as z136761, but for z133097; the arguments after the functor go to
			// z136757.
			if ( ( exp = WfeHelper.wfeFunctorCheckExpression ( exp , pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133097 ) ) != null ) return this.z136757 ( ( ( Compound )( object )exp ).cdr , cframe , env , globals );
			else
				return KStream.theEmptyStream;
		}

		public Flowable z136757 ( Compound exp , Frame cframe , Environment env , Globals globals )
		{
			// An empty argument list cannot match. Otherwise the first argument is matched by
			// m36756, and the remaining arguments are saved with env and globals for the second
			// stage.
			if ( exp != Compound.nil )
			{
				Flowable cframe1 = this.m36756 ( exp.car , cframe , env , globals );
				com_ms_directX_DirectDrawPalette_setEntriesSystemPalette cframe2 = this;
				// Label 0 is the only case call handles, so changing it here needs the same change
				// in that switch.
				int globals1 = 0;
				// The slot order (rest, env, globals) must match the casts in call.
				object[] returnAndBinds = new object [ 3 ];
				returnAndBinds [ 0 ] = exp.cdr;
				returnAndBinds [ 1 ] = env;
				returnAndBinds [ 2 ] = globals;
				// flatmap runs the continuation for each frame produced by m36756, and call passes
				// that frame to m36754 as its starting frame. For (z133097 (m33092 p q) a b), p
				// and q are bound first, then a and b.
				return cframe1.flatmap ( ( InternalFunction )new GenericInternalFunction ( ( DelayedCallInterface )cframe2 , globals1 , returnAndBinds ) );
			}
			else
				return KStream.theEmptyStream;
		}

		public Flowable m36754 ( Compound exp , Frame cframe , Environment env , Globals globals )
		{
			// Second stage of the first clause. It extends the frame that already holds the
			// sub-pattern's bindings and requires exactly two remaining elements, bound to z133093
			// and m33094, the same names m36760 uses.
			if ( exp.Length () == 2 )
			{
				cframe = cframe.addBinding ( new Binding ( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133093 , ( Flowable )exp.car ) );
				exp = exp.cdr;
				cframe = cframe.addBinding ( new Binding ( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33094 , ( Flowable )exp.car ) );
				exp = exp.cdr;
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}

		public Flowable m36756 ( Sexp exp , Frame cframe , Environment env , Globals globals )
		{
			// Matches the first argument of the first clause against the functor m33092; the
			// arguments after it go to z136755.
			if ( ( exp = WfeHelper.wfeFunctorCheckExpression ( exp , pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33092 ) ) != null ) return this.z136755 ( ( ( Compound )( object )exp ).cdr , cframe , env , globals );
			else
				return KStream.theEmptyStream;
		}

		public Flowable z136755 ( Compound exp , Frame cframe , Environment env , Globals globals )
		{
			// Requires exactly two arguments after m33092, bound to m33088 and z133089 in that
			// order.
			if ( exp.Length () == 2 )
			{
				cframe = cframe.addBinding ( new Binding ( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33088 , ( Flowable )exp.car ) );
				exp = exp.cdr;
				cframe = cframe.addBinding ( new Binding ( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133089 , ( Flowable )exp.car ) );
				exp = exp.cdr;
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// Continuation entry point for GenericInternalFunction: state is the array filled in
		/// z136757, and arg is the frame produced by the first stage.
		/// </summary>
		public override Flowable call ( int label , object[] state , Sexp arg )
		{
			// Any label other than 0 falls through and returns this default value.
			Flowable result = default;
			switch ( label )
			{
				case 0: result = this.m36754 ( ( Compound )state [ 0 ] , ( Frame )( object )arg , ( Environment )state [ 1 ] , ( Globals )state [ 2 ] ); break;
			}
			return result;
		}
	}
}
