/*
 * Three closure atoms run the same two-clause dispatch on their argument list and differ only in
 * the constant their first clause passes on. Each apply matches the incoming args against the
 * pattern named by xxxx.m12756 in the captured environment, then reads the head of that variable's
 * value. The first clause checks that head for the functor xxxx.z112777 followed by exactly two
 * operands, binds them in a new frame and evaluates a body over the extended environment. If that
 * clause yields the empty stream, a fallback clause is tried, and if both fail the result is
 * Globals.FALSE.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;

namespace Zenletia.JLCA.Maps
{
	/// <summary>
	/// Closure whose apply binds its arguments, then picks the first clause that accepts them; its
	/// body's result uses the constant xxxxx.z114081.
	/// </summary>
	public class com_ms_win32_MCHITTESTINFO_pt_y : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
	    public com_ms_win32_MCHITTESTINFO_pt_y(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) : base(env)
		{
		}
	    
	    /// <summary>
	    /// The exp parameter is not read here; matching starts from the environment captured at
	    /// construction, not from the caller's environment.
	    /// </summary>
	    override public Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Environment env = this.env;
			
			// mmpat's returned environment replaces env, so the lookups of xxxx.m12756 in the
			// dispatch method depend on this call happening first.
			env = MUtils.mmpat(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756, args, env);
			
			return this.m14668(env, globals);
		}

		/// <summary>
		/// Clauses are tried in order, and a later clause runs only when every earlier one returned
		/// KStream.theEmptyStream.
		/// </summary>
		public Flowable m14668(Environment env, Globals globals)
		{
			Sexp expr;

			// Only the head of the matched value is examined, so any later solutions in that
			// stream are not considered.
			expr = env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756).getHead();
			Flowable val5;
			Frame cframe = PairFrame.nil;
			// The test compares against the shared empty-stream instance by reference, so a clause
			// signals failure by returning exactly KStream.theEmptyStream.
			if ((val5 = this.m14670(expr, cframe, env, globals)) != KStream.theEmptyStream)
			{
				// The first frame in the clause's result carries the bindings for xxxx.z112773 and
				// xxxx.m12774, which the body then looks up by name.
				env = env.adjoin((Frame)val5.getHead());
				return this.z114671(env, globals);
			}
			else if ((val5 = this.m14672(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)val5.getHead());
				return Compound.nil;
			}
			else return Globals.FALSE;
		}

		/// <summary>
		/// Fallback clause: it ignores the expression and hands back the frame it was given, which
		/// the caller passes in as PairFrame.nil.
		/// </summary>
		public Flowable m14672(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}

		/// <summary>
		/// Body of the first clause, run only in an environment where z114669 has bound
		/// xxxx.z112773.
		/// </summary>
		public Flowable z114671(Environment env, Globals globals)
		{
			// The call is forced to every solution and its result discarded, so it is evaluated
			// eagerly for its effects before the returned expression is built.
			env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112761).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m14634).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			// The returned stream applies xxxx.z112763 to a two-element argument list, built
			// through Compound.consFunc: xxxx.z112779 applied to the bound xxxx.z112773, followed
			// by the constant xxxxx.z114081.
			return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112763).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112779).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112773).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, ((Sexp)Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxxx.z114081).cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		
		/// <summary>
		/// Guard of the first clause: a non-null result from the functor check means the expression
		/// is a compound headed by xxxx.z112777.
		/// </summary>
		public Flowable m14670(Sexp exp, Frame cframe, Environment env ,Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112777)) != null)
			{
				// The cdr drops the functor, so z114669 sees only the operands.
				return this.z114669(((Compound)exp).cdr, cframe, env, globals);
			}
			else return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Binds the operands positionally into cframe and returns that frame as the clause's
		/// stream, or the empty stream on an arity mismatch.
		/// </summary>
		public Flowable z114669(Compound exp, Frame cframe, Environment env ,Globals globals)
		{
			// For operands (a b), a is bound to xxxx.z112773 and b to xxxx.m12774; (a) or (a b c)
			// give the empty stream and send dispatch on to the fallback.
			if (exp.Length() == 2)
			{
				// addBinding's result is reassigned, so the frame returned carries both bindings
				// only because each call's result is kept.
				cframe = cframe.addBinding(new Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112773, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12774, exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else return KStream.theEmptyStream;
		}
	}

	/// <summary>
	/// Same dispatch as the pt_y closure; only the constant used in the body's result,
	/// xxxxx.z114681, differs.
	/// </summary>
	public class com_ms_win32_MCHITTESTINFO_st_wDay : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
	    public com_ms_win32_MCHITTESTINFO_st_wDay(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) : base(env)
		{
		}
	    
	    override public Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Environment env = this.env;
			
			env = MUtils.mmpat(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756, args, env);
			
			return this.z114677(env, globals);
		}

		public Flowable z114677(Environment env, Globals globals)
		{
			Sexp expr;

			expr = env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756).getHead();
			Flowable val5;
			Frame cframe = PairFrame.nil;
			// The guard z114679 and its operand binder m14678 fill the same roles as in the first
			// class.
			if ((val5 = this.z114679(expr, cframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)val5.getHead());
				return this.m14680(env, globals);
			}
			else if ((val5 = this.m14682(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)val5.getHead());
				return Compound.nil;
			}
			else return Globals.FALSE;
		}

		public Flowable m14682(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}

		public Flowable m14680(Environment env, Globals globals)
		{
			env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112761).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m14634).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			// Builds the same two-element argument list for xxxx.z112763, ending with the constant
			// xxxxx.z114681.
			return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112763).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112779).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112773).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, ((Sexp)Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxxx.z114681).cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		
		public Flowable z114679(Sexp exp, Frame cframe, Environment env ,Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112777)) != null)
			{
				return this.m14678(((Compound)exp).cdr, cframe, env, globals);
			}
			else return KStream.theEmptyStream;
		}
		
		public Flowable m14678(Compound exp, Frame cframe, Environment env ,Globals globals)
		{
			// Exactly two operands are required here too; any other count fails this clause.
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112773, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12774, exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else return KStream.theEmptyStream;
		}
	}

	/// <summary>
	/// Third copy of the dispatch; its body's result ends with the constant xxxxx.z114691.
	/// </summary>
	public class com_ms_win32_MCHITTESTINFO_st_wDayOfWeek : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
	    public com_ms_win32_MCHITTESTINFO_st_wDayOfWeek(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) : base(env)
		{
		}
	    
	    override public Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Environment env = this.env;
			
			env = MUtils.mmpat(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756, args, env);
			
			return this.z114687(env, globals);
		}

		public Flowable z114687(Environment env, Globals globals)
		{
			Sexp expr;

			expr = env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756).getHead();
			Flowable val5;
			Frame cframe = PairFrame.nil;
			// Clause order is the same: the functor and arity guard first, then m14692 as the
			// fallback.
			if ((val5 = this.z114689(expr, cframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)val5.getHead());
				return this.m14690(env, globals);
			}
			else if ((val5 = this.m14692(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)val5.getHead());
				return Compound.nil;
			}
			else return Globals.FALSE;
		}

		/// <summary>
		/// As in the other classes, this clause returns its frame argument unchanged.
		/// </summary>
		public Flowable m14692(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}

		public Flowable m14690(Environment env, Globals globals)
		{
			env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112761).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m14634).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			// The eager call just before this line completes before this expression, which uses
			// xxxxx.z114691 as the second element of the argument list, is built.
			return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112763).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112779).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112773).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, ((Sexp)Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxxx.z114691).cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		
		public Flowable z114689(Sexp exp, Frame cframe, Environment env ,Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112777)) != null)
			{
				return this.m14688(((Compound)exp).cdr, cframe, env, globals);
			}
			else return KStream.theEmptyStream;
		}
		
		public Flowable m14688(Compound exp, Frame cframe, Environment env ,Globals globals)
		{
			// The arity check keeps both exp.car reads below within a two-element list.
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112773, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12774, exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else return KStream.theEmptyStream;
		}
	}
}
