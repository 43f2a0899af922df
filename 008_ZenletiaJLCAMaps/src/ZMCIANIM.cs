/*
 * Defines three closure values for an s-expression evaluator, each called through apply with a
 * compound argument list. apply matches the arguments against a pattern and binds them into a new
 * environment. A dispatch method then takes the head of the value bound under that pattern name
 * and tries two clauses in order. When the first clause's matcher yields a frame, a body runs;
 * otherwise a second clause that accepts whatever frame it is given yields Compound.nil, and
 * Globals.FALSE is returned only if neither yields a frame. Each body forces two calls of one
 * bound function to completion for their effects, then returns a third call whose argument list
 * ends with a constant.
 */
using System.Diagnostics.CodeAnalysis;
using Zenletia.Kablok.Runtime.evaluator.streams;    using Zenletia.Kablok.Runtime.evaluator.environments;    using Zenletia.Kablok.Runtime.parser.sexpressions;  using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;  using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;  using Zenletia.Kablok.Runtime.evaluator; using Zenletia.Kablok.Runtime.matcher;
namespace Zenletia.JLCA.Maps {
	/// <summary>
	/// In this class the first clause's matcher returns its input frame without looking at the
	/// expression, so which branch runs depends on that frame and not on the arguments.
	/// </summary>
	public class com_ms_win32_MCI_ANIM_UPDATE_PARMS  : ClosureAtom
	{
		public com_ms_win32_MCI_ANIM_UPDATE_PARMS(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) : base(env) {}
		/// <summary>
		/// The environment built by pattern matching goes straight into the dispatch, so any
		/// bindings made from args are visible to the clause matchers and to the body.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment nenv = null;
			// mmpat binds the argument list under the shared pattern name inside the closure's
			// captured env; the dispatch reads that same name back.
			nenv = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756, args, env);
			return m14990(nenv, globals);
		}
		public Flowable m14990(Environment env, Globals globals)
		{
			// Only the head of the bound value is examined; the rest of the list plays no part in
			// choosing a clause.
			Sexp expr = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756).getHead();

			Flowable matched = null;
			Frame frame1 = PairFrame.nil;
			// A matcher signals failure by returning KStream.theEmptyStream. Any other result is
			// treated as a stream of frames, and its head is adjoined to the environment before
			// the body runs, so the body can look up what the matcher bound.
			if((matched = z114991(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) matched.getHead());
				return m14992(env, globals);
			}
			else if((matched = z114995(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				// The result of this clause is Compound.nil whatever frame is adjoined here.
				env = env.adjoin((Frame) matched.getHead());
				return Compound.nil;
			}
			else return Globals.FALSE;
		}
		public Flowable z114995(Sexp expr, Frame cframe, Environment env, Globals globals) { return cframe; }
                        public Flowable m14992(Environment env, Globals globals){
            // Each leading call wraps one variable's value into an argument list with cross,
            // Compound.consFunc and Compound.nil, and passes it to the function bound under
            // z112761. forceAllSolutions draws out every solution, so these effects happen before
            // the return value is built. The returned call gets two items: m12764 applied to the
            // result of calling z112765 with no arguments, then the constant m14994.
            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112761).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z114993).cross( Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112761).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m14918).cross( Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112763).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12764).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112765).apply(Compound.nil, null, globals).cross( Compound.consFunc, Compound.nil), null, globals).cross( Compound.consFunc, ((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxxx.m14994).cross( Compound.consFunc, Compound.nil)), null, globals);}
		/// <summary>
		/// Like z114995, this ignores expr and env and hands back the frame unchanged.
		/// </summary>
		public Flowable z114991(Sexp expr, Frame cframe, Environment env, Globals globals) { return cframe; }
	}
	public class com_ms_win32_MCI_ANIM_UPDATE_PARMS_dwCallback  : ClosureAtom
	{
		public com_ms_win32_MCI_ANIM_UPDATE_PARMS_dwCallback(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) : base(env) {}
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment nenv = null;
			nenv = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756, args, env);
			return m15000(nenv, globals);
		}
		/// <summary>
		/// Same two-clause dispatch as the class above, but here the first clause really inspects
		/// the expression. An argument with the wrong functor or arity falls through to the
		/// Compound.nil clause.
		/// </summary>
		public Flowable m15000(Environment env, Globals globals)
		{
			Sexp expr = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756).getHead();

			Flowable matched = null;
			Frame frame1 = PairFrame.nil;
			if((matched = m15002(expr, frame1, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) matched.getHead());
				return z115003(env, globals);
			}
			else if((matched = m15004(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) matched.getHead());
				return Compound.nil;
			}
			else return Globals.FALSE;
		}
		public Flowable m15004(Sexp expr, Frame cframe, Environment env, Globals globals) { return cframe; }
                        public Flowable z115003(Environment env, Globals globals){
            // The two leading forced calls match the first class. The returned call's first item
            // comes from applying z112779 to the value that z115001 bound under z112773, and its
            // constant is z114781.
            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112761).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z114993).cross( Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112761).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m14918).cross( Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112763).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112779).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112773).cross( Compound.consFunc, Compound.nil), null, globals).cross( Compound.consFunc, ((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxxx.z114781).cross( Compound.consFunc, Compound.nil)), null, globals);}
		public Flowable m15002(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// wfeFunctorCheckExpression returns null when exp lacks functor z112777. Otherwise the
			// result is cast to Compound, and its cdr, the argument part, is passed to the binder.
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112777)) != null) return z115001((Compound) ((Compound) exp).cdr, cframe, env, globals);
			else return KStream.theEmptyStream;
		}
		public Flowable z115001(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Exactly two arguments are required. With one or three, for example, the clause fails
			// with the empty stream and the dispatch moves on.
			if ( exp.Length() == 2 )
			{
			// Bindings follow argument order: the first argument goes under z112773, which the
			// body reads, and the second under m12774. Each addBinding result replaces cframe, so
			// both bindings end up in the returned frame.
			cframe = cframe.addBinding( new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112773, (Flowable) ((Compound) exp).car)); exp = ((Compound) exp).cdr;
			cframe = cframe.addBinding( new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12774, (Flowable) ((Compound) exp).car)); exp = ((Compound) exp).cdr;
			return cframe;
			}
			return KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// Same structure as the dwCallback class; only the trailing constant passed by the body
	/// differs, m2700 instead of z114781.
	/// </summary>
	public class com_ms_win32_MCI_ANIM_UPDATE_PARMS_hDC  : ClosureAtom
	{
		public com_ms_win32_MCI_ANIM_UPDATE_PARMS_hDC(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) : base(env) {}
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment nenv = null;
			nenv = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756, args, env);
			return z115009(nenv, globals);
		}
		public Flowable z115009(Environment env, Globals globals)
		{
			Sexp expr = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756).getHead();

			Flowable matched = null;
			Frame frame1 = PairFrame.nil;
			// Succeeds only for an expression with functor z112777 and exactly two arguments, as
			// checked by z115011 and m15010.
			if((matched = z115011(expr, frame1, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) matched.getHead());
				return m15012(env, globals);
			}
			else if((matched = z115013(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) matched.getHead());
				return Compound.nil;
			}
			else return Globals.FALSE;
		}
		public Flowable z115013(Sexp expr, Frame cframe, Environment env, Globals globals) { return cframe; }
                        public Flowable m15012(Environment env, Globals globals){
            // After the same two forced calls, the first argument bound by m15010 under z112773
            // goes through z112779, and the result is paired with the constant m2700 for z112763.
            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112761).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z114993).cross( Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112761).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m14918).cross( Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112763).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112779).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112773).cross( Compound.consFunc, Compound.nil), null, globals).cross( Compound.consFunc, ((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxxx.m2700).cross( Compound.consFunc, Compound.nil)), null, globals);}
		public Flowable z115011(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112777)) != null) return m15010((Compound) ((Compound) exp).cdr, cframe, env, globals);
			else return KStream.theEmptyStream;
		}
		public Flowable m15010(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ( exp.Length() == 2 )
			{
			// As in z115001, the first argument is bound under z112773 and the second under
			// m12774, in that order.
			cframe = cframe.addBinding( new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112773, (Flowable) ((Compound) exp).car)); exp = ((Compound) exp).cdr;
			cframe = cframe.addBinding( new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12774, (Flowable) ((Compound) exp).car)); exp = ((Compound) exp).cdr;
			return cframe;
			}
			return KStream.theEmptyStream;
		}
	}
}
