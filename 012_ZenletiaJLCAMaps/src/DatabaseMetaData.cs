/*
 * Five ClosureAtom subclasses with identical bodies that differ only in class name. Each one
 * pattern-matches the first argument it is applied to. apply binds the incoming arguments into the
 * captured environment and hands off to evaluate. evaluate tries matchFunctor, which checks the
 * expression's functor and then binds exactly two operands through bindArguments. If that match
 * succeeds, evaluate returns the value of m42062 from the extended environment. Otherwise it falls
 * back to matchDefault and returns Compound.nil, or Globals.FALSE if the fallback also reports the
 * empty stream.
 */
namespace Zenletia.JLCA.Maps
{
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.matcher;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	/// <summary>
	/// The four classes that follow repeat this logic line for line, so a change to matching or
	/// binding here has to be copied into all five to keep them consistent.
	/// </summary>
	public class java_sql_DatabaseMetaData_procedureNoNulls : ClosureAtom
	{
		public java_sql_DatabaseMetaData_procedureNoNulls(Environment env) : base(env)
		{
		}
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment env = null;
			// mmpat binds args under m42040 on top of the closure's captured this.env and yields a
			// new environment; the field this.env is passed, not replaced.
			env = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm00_nmtq.xxxx.m42040, args, this.env);
			return this.evaluate(env, globals);
		}
		public Flowable evaluate(Environment env, Globals globals)
		{
			// getHead takes the first element of the value bound to m42040, so only the first
			// argument takes part in matching; any further arguments are ignored.
			Sexp sexp_1_tmp = env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm00_nmtq.xxxx.m42040).getHead();
			Flowable res_1 = null;
			Frame cframe = PairFrame.nil;
			// Cases are tried in a fixed order, functor pattern first and default second; failure
			// is signalled by returning the shared KStream.theEmptyStream, compared by reference.
			if ((res_1 = this.matchFunctor(sexp_1_tmp, cframe, env, globals)) != KStream.theEmptyStream)
			{
				// The head of a successful result is the frame built by bindArguments; adjoining
				// it makes z142053 and m42054 visible for the lookup below.
				env = env.adjoin(((Frame) res_1.getHead()));
				// The matched frame never binds m42062, so this lookup resolves through the
				// adjoined frame into the environment built in apply.
				return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm00_nmtq.xxxx.m42062);
			}
			else
			{
				// The default case starts from a fresh PairFrame.nil rather than reusing cframe
				// from the functor attempt.
				if ((res_1 = this.matchDefault(sexp_1_tmp, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
				{
					env = env.adjoin(((Frame) res_1.getHead()));
					return Compound.nil;
				}
				else
				{
					// Reached only when matchDefault returns the empty stream.
					return Globals.FALSE;
				}
			}
		}
		/// <summary>
		/// Accepts any expression and hands back the frame it was given, with no new bindings.
		/// </summary>
		public Flowable matchDefault(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		public Flowable matchFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// wfeFunctorCheckExpression compares exp against z142057; a null result means no
			// match, and exp is reassigned to whatever the check returns.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm00_nmtq.xxxx.z142057))) != null)
			{
				// A non-null check result is cast to Compound, and cdr drops the functor so that
				// only the operands reach bindArguments.
				return this.bindArguments(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable bindArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Exact arity: for an operand list (a b), z142053 is bound to a and m42054 to b; lists
			// of one or three operands return the empty stream, and evaluate then takes the
			// default path.
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm00_nmtq.xxxx.z142053, ((Flowable) exp.car)));
				exp = exp.cdr;
				// After the first cdr, car is the second operand; the order of these two bindings
				// fixes which operand each name receives.
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm00_nmtq.xxxx.m42054, ((Flowable) exp.car)));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
	}
	/// <summary>
	/// Same procedure as the first class: bind args in apply, match the head's functor, bind two
	/// operands, and fall back to the default.
	/// </summary>
	public class java_sql_DatabaseMetaData_procedureNoResult : ClosureAtom
	{
		public java_sql_DatabaseMetaData_procedureNoResult(Environment env) : base(env)
		{
		}
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment env = null;
			// Arguments are bound under m42040, the same name evaluate reads back.
			env = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm00_nmtq.xxxx.m42040, args, this.env);
			return this.evaluate(env, globals);
		}
		public Flowable evaluate(Environment env, Globals globals)
		{
			Sexp sexp_1_tmp = env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm00_nmtq.xxxx.m42040).getHead();
			Flowable res_1 = null;
			Frame cframe = PairFrame.nil;
			// The functor branch wins whenever bindArguments returns a frame rather than the empty
			// stream.
			if ((res_1 = this.matchFunctor(sexp_1_tmp, cframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin(((Frame) res_1.getHead()));
				// Result comes from m42062 in the environment from apply, not from the two operand
				// bindings.
				return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm00_nmtq.xxxx.m42062);
			}
			else
			{
				if ((res_1 = this.matchDefault(sexp_1_tmp, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
				{
					env = env.adjoin(((Frame) res_1.getHead()));
					return Compound.nil;
				}
				else
				{
					return Globals.FALSE;
				}
			}
		}
		public Flowable matchDefault(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		public Flowable matchFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// The match is against z142057; the constant used and the arity check below are the
			// same in all five classes.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm00_nmtq.xxxx.z142057))) != null)
			{
				return this.bindArguments(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable bindArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Exactly two operands are required; any other count fails this branch.
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm00_nmtq.xxxx.z142053, ((Flowable) exp.car)));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm00_nmtq.xxxx.m42054, ((Flowable) exp.car)));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
	}
	/// <summary>
	/// Same matching procedure as the classes above, with identical constants and arity.
	/// </summary>
	public class java_sql_DatabaseMetaData_procedureNullable : ClosureAtom
	{
		public java_sql_DatabaseMetaData_procedureNullable(Environment env) : base(env)
		{
		}
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment env = null;
			// Binds args over this.env under m42040 before evaluation.
			env = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm00_nmtq.xxxx.m42040, args, this.env);
			return this.evaluate(env, globals);
		}
		public Flowable evaluate(Environment env, Globals globals)
		{
			Sexp sexp_1_tmp = env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm00_nmtq.xxxx.m42040).getHead();
			Flowable res_1 = null;
			Frame cframe = PairFrame.nil;
			// Tries functor then default, in that order.
			if ((res_1 = this.matchFunctor(sexp_1_tmp, cframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin(((Frame) res_1.getHead()));
				return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm00_nmtq.xxxx.m42062);
			}
			else
			{
				if ((res_1 = this.matchDefault(sexp_1_tmp, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
				{
					env = env.adjoin(((Frame) res_1.getHead()));
					return Compound.nil;
				}
				else
				{
					return Globals.FALSE;
				}
			}
		}
		public Flowable matchDefault(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			// Always yields the supplied frame, so any expression is accepted here.
			return cframe;
		}
		public Flowable matchFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm00_nmtq.xxxx.z142057))) != null)
			{
				return this.bindArguments(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable bindArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Operand count must be two; first goes to z142053, second to m42054.
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm00_nmtq.xxxx.z142053, ((Flowable) exp.car)));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm00_nmtq.xxxx.m42054, ((Flowable) exp.car)));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
	}
	/// <summary>
	/// Same procedure again: functor match on z142057, two operands, result from m42062, default
	/// Compound.nil.
	/// </summary>
	public class java_sql_DatabaseMetaData_procedureNullableUnknown : ClosureAtom
	{
		public java_sql_DatabaseMetaData_procedureNullableUnknown(Environment env) : base(env)
		{
		}
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment env = null;
			env = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm00_nmtq.xxxx.m42040, args, this.env);
			return this.evaluate(env, globals);
		}
		public Flowable evaluate(Environment env, Globals globals)
		{
			Sexp sexp_1_tmp = env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm00_nmtq.xxxx.m42040).getHead();
			Flowable res_1 = null;
			Frame cframe = PairFrame.nil;
			if ((res_1 = this.matchFunctor(sexp_1_tmp, cframe, env, globals)) != KStream.theEmptyStream)
			{
				// Adjoining the matched frame extends the apply environment with the two operand
				// bindings.
				env = env.adjoin(((Frame) res_1.getHead()));
				return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm00_nmtq.xxxx.m42062);
			}
			else
			{
				if ((res_1 = this.matchDefault(sexp_1_tmp, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
				{
					env = env.adjoin(((Frame) res_1.getHead()));
					return Compound.nil;
				}
				else
				{
					return Globals.FALSE;
				}
			}
		}
		public Flowable matchDefault(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		public Flowable matchFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// A null return from the functor check makes this method return the empty stream.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm00_nmtq.xxxx.z142057))) != null)
			{
				return this.bindArguments(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable bindArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Arity check, identical to the other classes.
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm00_nmtq.xxxx.z142053, ((Flowable) exp.car)));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm00_nmtq.xxxx.m42054, ((Flowable) exp.car)));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
	}
	/// <summary>
	/// Last of the five identical classes; keep it in step with the others when editing.
	/// </summary>
	public class java_sql_DatabaseMetaData_procedureResultUnknown : ClosureAtom
	{
		public java_sql_DatabaseMetaData_procedureResultUnknown(Environment env) : base(env)
		{
		}
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment env = null;
			env = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm00_nmtq.xxxx.m42040, args, this.env);
			return this.evaluate(env, globals);
		}
		public Flowable evaluate(Environment env, Globals globals)
		{
			// Reads back the head of the m42040 binding made in apply.
			Sexp sexp_1_tmp = env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm00_nmtq.xxxx.m42040).getHead();
			Flowable res_1 = null;
			Frame cframe = PairFrame.nil;
			if ((res_1 = this.matchFunctor(sexp_1_tmp, cframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin(((Frame) res_1.getHead()));
				return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm00_nmtq.xxxx.m42062);
			}
			else
			{
				if ((res_1 = this.matchDefault(sexp_1_tmp, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
				{
					env = env.adjoin(((Frame) res_1.getHead()));
					// Default result when the functor pattern did not match or the arity was
					// wrong.
					return Compound.nil;
				}
				else
				{
					return Globals.FALSE;
				}
			}
		}
		public Flowable matchDefault(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		public Flowable matchFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm00_nmtq.xxxx.z142057))) != null)
			{
				// cdr strips the functor before binding.
				return this.bindArguments(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable bindArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() == 2)
			{
				// First operand bound to z142053, then cdr advances to the second for m42054.
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm00_nmtq.xxxx.z142053, ((Flowable) exp.car)));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm00_nmtq.xxxx.m42054, ((Flowable) exp.car)));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
	}
}
