/*
 * Defines three closures that share one dispatch path. apply pattern-matches the call arguments
 * against xxxx.m12756, takes the head of that binding as an expression, and tries a first clause
 * whose functor check and length check build a frame of bindings. When that frame is produced it
 * is adjoined to the environment, and a body runs that forces every solution of the closure bound
 * to xxxx.z112761 before returning a nested call on closures looked up in that environment.
 * Otherwise a fallback clause returns its input frame and the result is Compound.nil.
 * Globals.FALSE comes back only when both clauses yield KStream.theEmptyStream.
 */
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;


namespace Zenletia.JLCA.Maps
{
    #region Predicates
    #endregion

    #region Functors
    #endregion

    #region Modules
    #endregion

    #region Closures
    /// <summary>
    /// Closure whose first clause accepts an expression with functor xxxx.z112777 and exactly two
    /// arguments, then calls xxxx.z112763 with the result of xxxx.z112779 and the constant
    /// xxxxx.z116689.
    /// </summary>
    public class com_ms_win32_MEASUREITEMSTRUCT_itemID : ClosureAtom
    {
        #region Constructor
        public com_ms_win32_MEASUREITEMSTRUCT_itemID(Environment env) : base(env) { }
        #endregion
        #region Closure Methods
        /// <summary>
        /// The environment from mmpat is the one later clauses read m12756 from, so z116685 must
        /// receive matchedEnv rather than the closure's captured env.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Environment matchedEnv = null;
			matchedEnv = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756, args, env);
			return this.z116685(matchedEnv, globals);
        }
        /// <summary>
        /// Clauses are tried in order, and the first one whose result is not the empty stream wins.
        /// A body runs only for the first clause; the fallback clause produces Compound.nil.
        /// </summary>
        public Flowable z116685(Environment env, Globals globals)
		{
			Sexp expr = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756).getHead();
			Flowable solution = null;
			Frame cframe = PairFrame.nil;
			// The clause's frame is read back through getHead and adjoined, so z112773 and m12774
			// become visible to m16688.
			if ((solution = z116687(expr, cframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)solution.getHead());
				return m16688(env, globals);
			} else if ((solution = m16690(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)solution.getHead());
				return Compound.nil;
			}
			else 
				return Globals.FALSE;
		}
		/// <summary>
		/// Fallback clause: it ignores the expression and returns the frame it was given, so it
		/// matches whenever that frame is not the empty stream.
		/// </summary>
		public Flowable m16690(Sexp expr, Frame cframe, Environment env, Globals globals) => cframe;
		public Flowable m16688(Environment env, Globals globals)
		{
			// Runs z112761 on a one-element argument list holding m16638's value purely for
			// effect. forceAllSolutions drains its whole result stream before the return value is
			// built.
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112761).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m16638).cross(Compound.consFunc, (Flowable)Compound.nil), null, globals).forceAllSolutions();
			// Evaluates z112779 on the list (z112773), then passes the two-element list (that
			// result, xxxxx.z116689) to z112763 and returns its result. cross with
			// Compound.consFunc builds each argument list.
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112763).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112779).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112773).cross(Compound.consFunc, (Flowable)Compound.nil), null, globals).cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxxx.z116689.cross(Compound.consFunc, Compound.nil)), null, globals);
		}

		/// <summary>
		/// A null from wfeFunctorCheckExpression means the functor did not match, and that is
		/// reported as the empty stream. On a match, cdr drops the functor so only the arguments
		/// reach m16686.
		/// </summary>
		public Flowable z116687(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112777)) != null)
				return m16686(((Compound)exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// Binds the argument list positionally into cframe and returns the extended frame as the
		/// clause's solution.
		/// </summary>
		public Flowable m16686(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Any other arity fails the clause. For example, the arguments (a b) bind z112773 to a
			// and m12774 to b, while (a) or (a b c) yield the empty stream.
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112773, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12774, exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}
        #endregion
    }

    /// <summary>
    /// Same shape as the itemID closure, with the same functor and arity rules. Its body passes
    /// xxxxx.z116699 instead of xxxxx.z116689 as the second argument to z112763.
    /// </summary>
    public class com_ms_win32_MEASUREITEMSTRUCT_itemWidth : ClosureAtom
    {
        #region Constructor
        public com_ms_win32_MEASUREITEMSTRUCT_itemWidth(Environment env) : base(env) { }
        #endregion
        #region Closure Methods
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Environment matchedEnv = null;
			matchedEnv = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756, args, env);
			return this.z116695(matchedEnv, globals);
        }
        public Flowable z116695(Environment env, Globals globals)
		{
			Sexp expr = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756).getHead();
			Flowable solution = null;
			Frame cframe = PairFrame.nil;
			if ((solution = z116697(expr, cframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)solution.getHead());
				return m16698(env, globals);
			} else if ((solution = m16700(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)solution.getHead());
				return Compound.nil;
			}
			else 
				return Globals.FALSE;
		}
		public Flowable m16700(Sexp expr, Frame cframe, Environment env, Globals globals) => cframe;
		public Flowable m16698(Environment env, Globals globals)
		{
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112761).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m16638).cross(Compound.consFunc, (Flowable)Compound.nil), null, globals).forceAllSolutions();
			// The result is z112763 applied to (z112779 applied to (z112773), xxxxx.z116699).
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112763).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112779).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112773).cross(Compound.consFunc, (Flowable)Compound.nil), null, globals).cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxxx.z116699.cross(Compound.consFunc, Compound.nil)), null, globals);
		}

		public Flowable z116697(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112777)) != null)
				return m16696(((Compound)exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		public Flowable m16696(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112773, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12774, exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}
        #endregion
    }

    /// <summary>
    /// Closure whose first clause accepts an expression with functor xxxx.z112789 and exactly one
    /// argument, and whose body chains five looked-up closures.
    /// </summary>
    public class com_ms_win32_MEASUREITEMSTRUCT_MEASUREITEMSTRUCT : ClosureAtom
    {
        #region Constructor
        public com_ms_win32_MEASUREITEMSTRUCT_MEASUREITEMSTRUCT(Environment env) : base(env) { }
        #endregion
        #region Closure Methods
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Environment matchedEnv = null;
			matchedEnv = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756, args, env);
			return this.z116705(matchedEnv, globals);
        }
        public Flowable z116705(Environment env, Globals globals)
		{
			Sexp expr = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756).getHead();
			Flowable solution = null;
			Frame cframe = PairFrame.nil;
			if ((solution = z116707(expr, cframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)solution.getHead());
				return m16708(env, globals);
			} else if ((solution = z116709(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)solution.getHead());
				return Compound.nil;
			}
			else 
				return Globals.FALSE;
		}
		public Flowable z116709(Sexp expr, Frame cframe, Environment env, Globals globals) => cframe;
		public Flowable m16708(Environment env, Globals globals)
		{
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112761).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m16638).cross(Compound.consFunc, (Flowable)Compound.nil), null, globals).forceAllSolutions();
			// Evaluated from the inside out: z112765 is called with no arguments. Its result goes
			// to m12764, and that result is paired with xxxxx.z116639 for z112763. The outcome is
			// paired with the no-argument result of z112793 for m12792, and that value alone is
			// passed to z112791, whose result is returned.
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112791).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12792).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112763).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12764).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112765).apply((Compound)Compound.nil, null, globals).cross(Compound.consFunc, (Flowable)Compound.nil), null, globals).cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxxx.z116639.cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112793).apply((Compound)Compound.nil, null, globals).cross(Compound.consFunc, (Flowable)Compound.nil)), null, globals).cross(Compound.consFunc, (Flowable)Compound.nil), null, globals);
		}

		public Flowable z116707(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// This clause checks for functor z112789 instead of the z112777 used by the other two
			// closures.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112789)) != null)
				return m16706(((Compound)exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		public Flowable m16706(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Exactly one argument is required, tested as a non-nil list whose tail is nil. For
			// example, (w) binds m12774 to w, while () or (w v) yield the empty stream.
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12774, exp.car));
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}
        #endregion
    }

    #endregion
}
