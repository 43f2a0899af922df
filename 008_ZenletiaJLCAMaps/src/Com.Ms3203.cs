/*
 * Three closure atoms share one shape and differ only in the constant passed on their success
 * path. Each one's apply binds the incoming arguments under one pattern variable, then tries two
 * clauses in order. The first clause checks that the head argument uses the z112777 functor with
 * exactly two operands, and binds those operands in a new frame. The body then runs a side call
 * through z112761 and returns the result of applying z112763. If the first clause fails, a
 * catch-all clause yields Compound.nil; if that also yields the empty stream, Globals.FALSE is
 * returned.
 */
namespace Zenletia.JLCA.Maps {
	using System;
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.matcher;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	
	/// <summary>
	/// Callable atom that closes over the environment given to its constructor; apply evaluates in
	/// an environment derived from that captured one.
	/// </summary>
	public class com_ms_win32_MAT2_eM11_value : ClosureAtom {
		public com_ms_win32_MAT2_eM11_value(Environment env) : base(env)
			{}
		public override Flowable apply( Compound args, Flowable exp, Globals globals ) {
			Environment e = null;
			// MUtils.mmpat matches the argument list against the pattern variable m12756, and the
			// resulting environment is the only one m14552 sees.
			e = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756, args, env);
			return m14552(e, globals);
		}
		public Flowable m14552(Environment env, Globals globals) {
			// Only the head of the bound argument list is inspected, so any arguments after the
			// first are ignored by both clauses.
			Sexp a = env.lookupVariable( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756).getHead();
			Flowable consTmp = null;
			Frame cframe = PairFrame.nil;
			// Clause order matters: the functor match is tried first, and the catch-all clause
			// runs only when it returns KStream.theEmptyStream. The head of the returned value is
			// cast to Frame and adjoined so the body can look up the operands bound by the
			// matcher.
			if ((consTmp = m14554(a, cframe, env, globals)) != KStream.theEmptyStream) {
				env = env.adjoin((Frame)consTmp.getHead());
				{}
				return z114555(env, globals);
			} else if ((consTmp = z114557(a, PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
				env = env.adjoin((Frame)consTmp.getHead());
				{}
				return Compound.nil;
			} else
				return Globals.FALSE;
		}
		/// <summary>
		/// Ignores expr and hands back the frame it was given, which is PairFrame.nil at its one
		/// call site.
		/// </summary>
		public Flowable z114557(Sexp expr, Frame cframe, Environment env, Globals globals) { return cframe;}
		public Flowable z114555( Environment env, Globals globals ) {
			// Forcing all solutions makes this call run to completion, with its value discarded,
			// before the result below is built.
			env.lookupVariable( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112761 ).
			    apply( env.lookupVariable( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z114535 ).cross(Compound.consFunc, Compound.nil), (Flowable)null, globals)
		    		.forceAllSolutions();
			// The result is z112763 applied to a two-element argument list: the value of z112779
			// applied to the first bound operand, followed by this class's constant m14556.
			return env.lookupVariable( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112763 )
			          .apply(
			            env.lookupVariable( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112779 )
			                .apply(
			                  env.lookupVariable( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112773 ).cross(Compound.consFunc, Compound.nil), (Flowable)null, globals)
		    						.cross( Compound.consFunc,
			                          pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxxx.m14556.cross(Compound.consFunc, Compound.nil) ), (Flowable)null, globals);
		}
		/// <summary>
		/// Returns KStream.theEmptyStream when wfeFunctorCheckExpression gives null, meaning exp
		/// does not use the z112777 functor; otherwise only the operands after the functor are
		/// passed on.
		/// </summary>
		public Flowable m14554(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112777)) != null)
				return z114553(((Compound)exp).cdr, cframe,env,globals);
			else return KStream.theEmptyStream;
		}
		public Flowable z114553( Compound exp, Frame cframe, Environment env, Globals globals ) {
			// Exactly two operands are required. For an expression with the functor and operands x
			// and y, the tail (x y) has length 2, so x is bound to z112773 and y to m12774. One or
			// three operands fail.
			if(exp.Length() == 2) {
				// z112773 is the binding that z114555 later reads back from the adjoined
				// environment.
				cframe = cframe.addBinding( new Binding( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112773, exp.car) );
				exp = exp.cdr;
				cframe = cframe.addBinding( new Binding( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12774, exp.car) );
				exp = exp.cdr;
				return cframe;
			} else return KStream.theEmptyStream;
		}
	}
	
	/// <summary>
	/// Same two-clause dispatch as com_ms_win32_MAT2_eM11_value, using its own numbered helpers.
	/// </summary>
	public class com_ms_win32_MAT2_eM12_fract : ClosureAtom {
		public com_ms_win32_MAT2_eM12_fract(Environment env) : base(env) {}
		public override Flowable apply( Compound args, Flowable exp, Globals globals ) {
			Environment e = null;
			e = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756, args, env);
			return m14562(e, globals);
		}
		public Flowable m14562(Environment env, Globals globals) {
			Sexp a = env.lookupVariable( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756).getHead();
			Flowable consTmp = null;
			Frame cframe = PairFrame.nil;
			// A failing functor check or wrong operand count here falls through to z114567, which
			// accepts any expression.
			if ((consTmp = m14564(a, cframe, env, globals)) != KStream.theEmptyStream) {
				env = env.adjoin((Frame)consTmp.getHead());
				{}
				return z114565(env, globals);
			} else if ((consTmp = z114567(a, PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
				env = env.adjoin((Frame)consTmp.getHead());
				{}
				return Compound.nil;
			} else
				return Globals.FALSE;
		}
		public Flowable z114567(Sexp expr, Frame cframe, Environment env, Globals globals) { return cframe;}
		public Flowable z114565( Environment env, Globals globals ) {
			env.lookupVariable( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112761 ).
			    apply( env.lookupVariable( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z114535 ).cross(Compound.consFunc, Compound.nil), (Flowable)null, globals)
		    		.forceAllSolutions();
			// Identical to the first class's body apart from the trailing constant, which here is
			// m14566.
			return env.lookupVariable( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112763 )
			          .apply(
			            env.lookupVariable( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112779 )
			                .apply(
			                  env.lookupVariable( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112773 ).cross(Compound.consFunc, Compound.nil), (Flowable)null, globals)
		    						.cross( Compound.consFunc,
			                          pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxxx.m14566.cross(Compound.consFunc, Compound.nil) ), (Flowable)null, globals);
		}
		public Flowable m14564(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112777)) != null)
				return z114563(((Compound)exp).cdr, cframe,env,globals);
			else return KStream.theEmptyStream;
		}
		/// <summary>
		/// Binds the two operands under the same names as the first class, z112773 and m12774, so
		/// the body's lookups resolve the same way.
		/// </summary>
		public Flowable z114563( Compound exp, Frame cframe, Environment env, Globals globals ) {
			if(exp.Length() == 2) {
				cframe = cframe.addBinding( new Binding( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112773, exp.car) );
				exp = exp.cdr;
				cframe = cframe.addBinding( new Binding( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12774, exp.car) );
				exp = exp.cdr;
				return cframe;
			} else return KStream.theEmptyStream;
		}
	}
	
	/// <summary>
	/// Third variant of the same dispatch; only the constant used on its success path differs.
	/// </summary>
	public class com_ms_win32_MAT2_eM12_value : ClosureAtom {
		public com_ms_win32_MAT2_eM12_value(Environment env) : base(env)
			{}
		public override Flowable apply( Compound args, Flowable exp, Globals globals ) {
			Environment e = null;
			e = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756, args, env);
			return m14572(e, globals);
		}
		public Flowable m14572(Environment env, Globals globals) {
			Sexp a = env.lookupVariable( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756).getHead();
			Flowable consTmp = null;
			Frame cframe = PairFrame.nil;
			// The matcher builds its frame on PairFrame.nil, so the body sees only the two operand
			// bindings on top of the environment from mmpat.
			if ((consTmp = m14574(a, cframe, env, globals)) != KStream.theEmptyStream) {
				env = env.adjoin((Frame)consTmp.getHead());
				{}
				return z114575(env, globals);
			} else if ((consTmp = z114577(a, PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
				env = env.adjoin((Frame)consTmp.getHead());
				{}
				return Compound.nil;
			} else
				return Globals.FALSE;
		}
		public Flowable z114577(Sexp expr, Frame cframe, Environment env, Globals globals) { return cframe;}
		public Flowable z114575( Environment env, Globals globals ) {
			env.lookupVariable( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112761 ).
			    apply( env.lookupVariable( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z114535 ).cross(Compound.consFunc, Compound.nil), (Flowable)null, globals)
		    		.forceAllSolutions();
			// The trailing element of the returned argument list is m14576 for this class.
			return env.lookupVariable( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112763 )
			          .apply(
			            env.lookupVariable( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112779 )
			                .apply(
			                  env.lookupVariable( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112773 ).cross(Compound.consFunc, Compound.nil), (Flowable)null, globals)
		    						.cross( Compound.consFunc,
			                          pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxxx.m14576.cross(Compound.consFunc, Compound.nil) ), (Flowable)null, globals);
		}
		public Flowable m14574(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112777)) != null)
				return z114573(((Compound)exp).cdr, cframe,env,globals);
			else return KStream.theEmptyStream;
		}
		/// <summary>
		/// Any operand count other than two returns the empty stream, which sends m14572 to its
		/// catch-all clause.
		/// </summary>
		public Flowable z114573( Compound exp, Frame cframe, Environment env, Globals globals ) {
			if(exp.Length() == 2) {
				cframe = cframe.addBinding( new Binding( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112773, exp.car) );
				exp = exp.cdr;
				cframe = cframe.addBinding( new Binding( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12774, exp.car) );
				exp = exp.cdr;
				return cframe;
			} else return KStream.theEmptyStream;
		}
	}
}
