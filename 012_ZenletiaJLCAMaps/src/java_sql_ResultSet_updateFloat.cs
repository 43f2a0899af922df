/*
 * Matches one argument expression against four structural clauses and a final catch-all,
 * evaluating in the interpreter's stream model where the empty stream means "no match". apply
 * binds the incoming arguments, then z179765 tries each clause in a fixed order and returns a
 * result from the first clause that yields a binding frame. Each clause is a chain of small
 * matchers: one checks the head functor, others bind successive arguments into a Frame, and
 * predicate steps test those bindings. Steps are linked through flatmap continuations, and call
 * dispatches them by integer label. Clauses headed by z177419 take three arguments and clauses
 * headed by z177423 take two; clauses 1 and 3, and clauses 2 and 4, differ only in the value a
 * bound argument is compared against.
 */
namespace Zenletia.JLCA.Maps
{
	using System;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Zenletia.Kablok.Runtime.matcher;
	using Zenletia.Kablok.Runtime.parser;
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.utils;
	using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

	/// <summary>
	/// A ClosureAtom whose apply runs the clause matching; call is the continuation entry used by
	/// every GenericInternalFunction created here, keyed by labels 0 to 13.
	/// </summary>
	public class java_sql_ResultSet_updateFloat: ClosureAtom
	{
		/// <summary>
		/// The environment handed to the base class is the env that apply later matches incoming
		/// arguments against.
		/// </summary>
		public java_sql_ResultSet_updateFloat(Zenletia.Kablok.Runtime.evaluator.environments.Environment env):base(env)
		{
		}

		/// <summary>
		/// Binds the arguments first, then hands the resulting local environment to z179765, which
		/// produces the returned value.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment local = null;
			// MUtils.mmpat binds args to the pattern name m77392 in the closure's env; z179765
			// reads that binding back to get the expression to match.
			local = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.m77392,args,env);
			return z179765 (local,globals);
		}

		/// <summary>
		/// Tries the clauses in order and returns from the first one whose matcher does not return
		/// KStream.theEmptyStream, so an expression that fits two clauses is handled by the earlier
		/// one.
		/// </summary>
		public Flowable z179765(Environment env, Globals globals)
		{
			// Only the head of the value bound to m77392 is matched; any further values in that
			// stream are not examined here.
			Sexp localname = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.m77392).getHead();
			Flowable r = null;
			// Every clause starts from the empty frame, so bindings from a failed clause do not
			// carry into the next one.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = PairFrame.nil;
			// Clause 1: functor z177419 with three arguments, the first a two-argument m77416 term
			// (see m79780).
			if((object)(r = m79780 (localname,cframe,env,globals))!=(object)KStream.theEmptyStream)
			{
				// getHead takes the first frame the clause produced; if a predicate produced
				// several frames, only the first one shapes the environment.
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(r.getHead()));
				// With the matched bindings adjoined, clause 1 answers with the value of m77420
				// itself, without calling it.
				return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.m77420);
			}
			// Clause 2: functor z177423 with exactly two arguments, tested against the
			// m77588-based value (see z179791).
			if((object)(r = z179791 (localname,cframe,env,globals))!=(object)KStream.theEmptyStream)
			{
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(r.getHead()));
				// Clause 2 differs from clause 1 by calling m77424 with an empty argument list and
				// a null expression rather than returning it as a value.
				return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.m77424).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals);
			}
			// Clause 3 has the same shape as clause 1 but compares its second argument with the
			// result of m77604; it runs only when clause 1 did not match.
			if((object)(r = z179805 (localname,cframe,env,globals))!=(object)KStream.theEmptyStream)
			{
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(r.getHead()));
				return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.m77420);
			}
			// Clause 4 has the same shape as clause 2 but uses the m77604 comparison; it runs only
			// when clause 2 did not match.
			if((object)(r = m79816 (localname,cframe,env,globals))!=(object)KStream.theEmptyStream)
			{
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(r.getHead()));
				return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.m77424).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals);
			}
			// Catch-all step: z179817 performs no test and hands the frame back unchanged.
			if((object)(r = z179817 (localname,PairFrame.nil,env,globals))!=(object)KStream.theEmptyStream)
			{
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(r.getHead()));
				// A match of the catch-all yields the empty compound list.
				return (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
			}
			// FALSE is the result only when the catch-all also returned the empty stream.
			return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
		}

		/// <summary>
		/// Applies no test to expr and returns the frame it received, which lets z179765 use it as
		/// a final fallback.
		/// </summary>
		public Flowable z179817(Sexp expr,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Environment env,Globals globals)
		{
			return cframe;
		}

		/// <summary>
		/// Entry of clause 4: accepts an expression whose functor is z177423 and passes its
		/// argument list on.
		/// </summary>
		public Flowable m79816(Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Environment env,Globals globals)
		{
			// A non-null result from wfeFunctorCheckExpression is cast to Compound, and its cdr,
			// the argument list after the functor, goes to z179815; a null result means the
			// functor differs.
			if((object)(exp = WfeHelper.wfeFunctorCheckExpression (exp,pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.z177423))!=null) return z179815 (((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Matches the first argument of clause 4: binds it as z177679, filters it through the
		/// z179807 predicate, then continues with the remaining arguments under label 13.
		/// </summary>
		public Flowable z179815(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Environment env,Globals globals)
		{
			// Each frame that survives m79810 reaches call with label 13, which passes it to
			// m79806 together with exp.cdr, env and globals packed into the state array.
			if((object)exp!=(object)Compound.nil)
				return m79810 (m79808 (exp.car,cframe,env,globals),env,globals)
					.flatmap(new GenericInternalFunction (this,13,new Object[]{exp.cdr,env,globals}));
			// An empty argument list cannot satisfy a two-argument clause.
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Matches the final argument of clause 4: the list must hold exactly one element, which is
		/// bound as m77694 and tested by z179811.
		/// </summary>
		public Flowable m79806(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Environment env,Globals globals)
		{
			// Exactly one element left: (x) passes, while nil or (x y) yields the empty stream,
			// which caps clause 4 at two arguments.
			if((object)exp!=(object)Compound.nil&&(object)exp.cdr==(object)Compound.nil)
				return m79814 (m79812 (exp.car,cframe,env,globals),env,globals);
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Turns the predicate outcome into a stream of frames: an empty outcome gives no frames, a
		/// single non-FALSE value keeps matchresult, a single FALSE drops it, and a multi-valued
		/// outcome is filtered value by value through call label 12.
		/// </summary>
		public Flowable m79814(Flowable matchresult,Environment env,Globals globals)
		{
			// A failed binding step passes straight through, so the predicate is never evaluated
			// against a missing frame.
			if((object)matchresult==(object)KStream.theEmptyStream) return KStream.theEmptyStream;
			Flowable cond = null;
			// The candidate frame is adjoined to env so the predicate can read the bindings just
			// made, such as m77694.
			cond = z179811 (env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(matchresult)),globals);
		// Example: an outcome of FALSE gives the empty stream, an outcome of any other single
		// value returns the frame itself, and a two-value outcome becomes one frame for each value
		// that is not FALSE.
		if((object)cond==(object)KStream.theEmptyStream) cond = KStream.theEmptyStream;
		else
		if(cond.isSingletonStream())
			if((object)cond!=(object)Globals.FALSE) cond = matchresult;
			else cond = KStream.theEmptyStream;
		else cond = cond.flatmap(new GenericInternalFunction (this,12,new Object[]{matchresult}));
			return cond;
		}

		/// <summary>
		/// Predicate for clause 4's last argument: applies the function bound to z177587 to the
		/// two-element list of the m77694 value and the result of calling m79774 with no arguments.
		/// </summary>
		public Flowable z179811(Environment env,Globals globals)
		{
			// The cross calls with Compound.consFunc build the argument list, consing the m77694
			// value onto a one-element list holding the m79774 result, ending in Compound.nil.
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.z177587).apply(
					env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.m77694)
					.cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,
							(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.m79774).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals))
							.cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),
					(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,
					globals);
		}

		/// <summary>
		/// Records the candidate expression under m77694 in the frame; no test is made here, the
		/// following filter applies it.
		/// </summary>
		public Flowable m79812(Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Environment env,Globals globals)
		{
			// addBinding's result is what gets returned, so later steps see the new binding
			// through the returned frame.
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.m77694,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp));
			return cframe;
		}

		/// <summary>
		/// Same filtering scheme as m79814, here for clause 4's first argument with predicate
		/// z179807 and continuation label 11.
		/// </summary>
		public Flowable m79810(Flowable matchresult,Environment env,Globals globals)
		{
			if((object)matchresult==(object)KStream.theEmptyStream) return KStream.theEmptyStream;
			Flowable cond = null;
			cond = z179807 (env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(matchresult)),globals);
		if((object)cond==(object)KStream.theEmptyStream) cond = KStream.theEmptyStream;
		else
		if(cond.isSingletonStream())
			if((object)cond!=(object)Globals.FALSE) cond = matchresult;
			else cond = KStream.theEmptyStream;
		else cond = cond.flatmap(new GenericInternalFunction (this,11,new Object[]{matchresult}));
			return cond;
		}

		/// <summary>
		/// Predicate for clause 4's first argument: z177587 applied to the z177679 value and the
		/// result of calling m77604 with no arguments.
		/// </summary>
		public Flowable z179807(Environment env,Globals globals)
		{
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.z177587).apply(
					env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.z177679)
					.cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,
							(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.m77604).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals))
							.cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),
					(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,
					globals);
		}

		/// <summary>
		/// Records clause 4's first argument under z177679 for z179807 to test.
		/// </summary>
		public Flowable m79808(Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Environment env,Globals globals)
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.z177679,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp));
			return cframe;
		}

		/// <summary>
		/// Entry of clause 3: accepts an expression whose functor is z177419, the same head as
		/// clause 1, and passes its argument list on.
		/// </summary>
		public Flowable z179805(Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Environment env,Globals globals)
		{
			// The functor check returns null on mismatch; otherwise the cdr after the functor is
			// the argument list handed to m79804.
			if((object)(exp = WfeHelper.wfeFunctorCheckExpression (exp,pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.z177419))!=null) return m79804 (((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// First argument of clause 3 must itself be an m77416 term (checked by m79794); frames it
		/// produces continue under label 10 into m79792.
		/// </summary>
		public Flowable m79804(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Environment env,Globals globals)
		{
			if((object)exp!=(object)Compound.nil)
				return m79794 (exp.car,cframe,env,globals)
					.flatmap(new GenericInternalFunction (this,10,new Object[]{exp.cdr,env,globals}));
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Second argument of clause 3: bound as z177679, tested by m79796 through z179799, then
		/// label 9 continues with what remains.
		/// </summary>
		public Flowable m79792(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Environment env,Globals globals)
		{
			if((object)exp!=(object)Compound.nil)
				return z179799 (z179797 (exp.car,cframe,env,globals),env,globals)
					.flatmap(new GenericInternalFunction (this,9,new Object[]{exp.cdr,env,globals}));
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Last argument of clause 3: exactly one element must remain, so clause 3 matches only
		/// three-argument expressions.
		/// </summary>
		public Flowable z179795(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Environment env,Globals globals)
		{
			if((object)exp!=(object)Compound.nil&&(object)exp.cdr==(object)Compound.nil)
				return z179803 (z179801 (exp.car,cframe,env,globals),env,globals);
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Same filtering scheme as m79814, for clause 3's last argument with predicate m79800 and
		/// label 8.
		/// </summary>
		public Flowable z179803(Flowable matchresult,Environment env,Globals globals)
		{
			if((object)matchresult==(object)KStream.theEmptyStream) return KStream.theEmptyStream;
			Flowable cond = null;
			cond = m79800 (env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(matchresult)),globals);
		if((object)cond==(object)KStream.theEmptyStream) cond = KStream.theEmptyStream;
		else
		if(cond.isSingletonStream())
			if((object)cond!=(object)Globals.FALSE) cond = matchresult;
			else cond = KStream.theEmptyStream;
		else cond = cond.flatmap(new GenericInternalFunction (this,8,new Object[]{matchresult}));
			return cond;
		}

		/// <summary>
		/// Predicate for clause 3's last argument: z177587 applied to the m77694 value and the
		/// no-argument result of m79774, built like z179811.
		/// </summary>
		public Flowable m79800(Environment env,Globals globals)
		{
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.z177587).apply(
					env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.m77694)
					.cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,
							(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.m79774).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals))
							.cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),
					(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,
					globals);
		}

		/// <summary>
		/// Binds clause 3's last argument under m77694 for m79800 to test.
		/// </summary>
		public Flowable z179801(Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Environment env,Globals globals)
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.m77694,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp));
			return cframe;
		}

		/// <summary>
		/// Same filtering scheme as m79814, for clause 3's second argument with predicate m79796
		/// and label 7.
		/// </summary>
		public Flowable z179799(Flowable matchresult,Environment env,Globals globals)
		{
			if((object)matchresult==(object)KStream.theEmptyStream) return KStream.theEmptyStream;
			Flowable cond = null;
			cond = m79796 (env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(matchresult)),globals);
		if((object)cond==(object)KStream.theEmptyStream) cond = KStream.theEmptyStream;
		else
		if(cond.isSingletonStream())
			if((object)cond!=(object)Globals.FALSE) cond = matchresult;
			else cond = KStream.theEmptyStream;
		else cond = cond.flatmap(new GenericInternalFunction (this,7,new Object[]{matchresult}));
			return cond;
		}

		/// <summary>
		/// Predicate for clause 3's second argument: z177587 applied to the z177679 value and the
		/// m77604 result, which is what distinguishes clause 3 from clause 1.
		/// </summary>
		public Flowable m79796(Environment env,Globals globals)
		{
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.z177587).apply(
					env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.z177679)
					.cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,
							(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.m77604).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals))
							.cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),
					(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,
					globals);
		}

		/// <summary>
		/// Binds clause 3's second argument under z177679 for m79796 to test.
		/// </summary>
		public Flowable z179797(Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Environment env,Globals globals)
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.z177679,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp));
			return cframe;
		}

		/// <summary>
		/// Checks that the first argument of a z177419 expression is itself headed by functor
		/// m77416 and, if so, passes that term's own arguments to z179793.
		/// </summary>
		public Flowable m79794(Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Environment env,Globals globals)
		{
			if((object)(exp = WfeHelper.wfeFunctorCheckExpression (exp,pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.m77416))!=null) return z179793 (((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Requires exactly two inner arguments: for (m77416 p q) it binds m77412 to p and z177413
		/// to q; one or three inner arguments yield the empty stream.
		/// </summary>
		public Flowable z179793(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Environment env,Globals globals)
		{
			if(exp.Length()==2)
			{
				// Bindings are added in argument order, and each addBinding result replaces cframe
				// so the second binding builds on the first.
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.m77412,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				exp = (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.z177413,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				exp = (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp.cdr;
				return cframe;
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Entry of clause 2: accepts an expression whose functor is z177423 and passes its
		/// argument list to m79790.
		/// </summary>
		public Flowable z179791(Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Environment env,Globals globals)
		{
			if((object)(exp = WfeHelper.wfeFunctorCheckExpression (exp,pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.z177423))!=null) return m79790 (((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// First argument of clause 2: bound as z177679, tested by m79782 through z179785, then
		/// label 6 hands each surviving frame and the remaining arguments to z179781.
		/// </summary>
		public Flowable m79790(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Environment env,Globals globals)
		{
			if((object)exp!=(object)Compound.nil)
				return z179785 (z179783 (exp.car,cframe,env,globals),env,globals)
					.flatmap(new GenericInternalFunction (this,6,new Object[]{exp.cdr,env,globals}));
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Last argument of clause 2: exactly one element must remain; it is bound as m77694 and
		/// tested by m79786.
		/// </summary>
		public Flowable z179781(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Environment env,Globals globals)
		{
			if((object)exp!=(object)Compound.nil&&(object)exp.cdr==(object)Compound.nil)
				return z179789 (z179787 (exp.car,cframe,env,globals),env,globals);
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Same filtering scheme as m79814, for clause 2's last argument with predicate m79786 and
		/// label 5.
		/// </summary>
		public Flowable z179789(Flowable matchresult,Environment env,Globals globals)
		{
			if((object)matchresult==(object)KStream.theEmptyStream) return KStream.theEmptyStream;
			Flowable cond = null;
			cond = m79786 (env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(matchresult)),globals);
		if((object)cond==(object)KStream.theEmptyStream) cond = KStream.theEmptyStream;
		else
		if(cond.isSingletonStream())
			if((object)cond!=(object)Globals.FALSE) cond = matchresult;
			else cond = KStream.theEmptyStream;
		else cond = cond.flatmap(new GenericInternalFunction (this,5,new Object[]{matchresult}));
			return cond;
		}

		/// <summary>
		/// Predicate for clause 2's last argument: z177587 applied to the m77694 value and the
		/// m79774 result.
		/// </summary>
		public Flowable m79786(Environment env,Globals globals)
		{
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.z177587).apply(
					env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.m77694)
					.cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,
							(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.m79774).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals))
							.cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),
					(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,
					globals);
		}

		/// <summary>
		/// Binds clause 2's last argument under m77694 for m79786 to test.
		/// </summary>
		public Flowable z179787(Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Environment env,Globals globals)
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.m77694,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp));
			return cframe;
		}

		/// <summary>
		/// Same filtering scheme as m79814, for clause 2's first argument with predicate m79782 and
		/// label 4.
		/// </summary>
		public Flowable z179785(Flowable matchresult,Environment env,Globals globals)
		{
			if((object)matchresult==(object)KStream.theEmptyStream) return KStream.theEmptyStream;
			Flowable cond = null;
			cond = m79782 (env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(matchresult)),globals);
		if((object)cond==(object)KStream.theEmptyStream) cond = KStream.theEmptyStream;
		else
		if(cond.isSingletonStream())
			if((object)cond!=(object)Globals.FALSE) cond = matchresult;
			else cond = KStream.theEmptyStream;
		else cond = cond.flatmap(new GenericInternalFunction (this,4,new Object[]{matchresult}));
			return cond;
		}

		/// <summary>
		/// Predicate for clause 2's first argument: z177587 applied to the z177679 value and the
		/// result of applying m77588 to the one-element list holding m880.
		/// </summary>
		public Flowable m79782(Environment env,Globals globals)
		{
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.z177587).apply(
					env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.z177679)
					.cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,
							(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.m77588).apply(
								((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxxx.m880)
								.cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),
								(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals))
							.cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),
					(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,
					globals);
		}

		/// <summary>
		/// Binds clause 2's first argument under z177679 for m79782 to test.
		/// </summary>
		public Flowable z179783(Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Environment env,Globals globals)
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.z177679,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp));
			return cframe;
		}

		/// <summary>
		/// Entry of clause 1: accepts an expression whose functor is z177419 and passes its
		/// argument list to z179779.
		/// </summary>
		public Flowable m79780(Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Environment env,Globals globals)
		{
			if((object)(exp = WfeHelper.wfeFunctorCheckExpression (exp,pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.z177419))!=null) return z179779 (((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// First argument of clause 1 must be an m77416 term (m79768); each resulting frame
		/// continues under label 3 into m79766 with the remaining arguments.
		/// </summary>
		public Flowable z179779(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Environment env,Globals globals)
		{
			// Only a non-empty list is required here; the exact count of three arguments is
			// enforced later by z179769, so (z177419 (m77416 a b) c) fails there.
			if((object)exp!=(object)Compound.nil)
				return m79768 (exp.car,cframe,env,globals)
					.flatmap(new GenericInternalFunction (this,3,new Object[]{exp.cdr,env,globals}));
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Second argument of clause 1: bound as z177679, tested by m79770 through z179773, then
		/// label 2 hands each surviving frame on to z179769.
		/// </summary>
		public Flowable m79766(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Environment env,Globals globals)
		{
			if((object)exp!=(object)Compound.nil)
				return z179773 (z179771 (exp.car,cframe,env,globals),env,globals)
					.flatmap(new GenericInternalFunction (this,2,new Object[]{exp.cdr,env,globals}));
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Last argument of clause 1: exactly one element must remain; it is bound as m77694 and
		/// tested by z179775.
		/// </summary>
		public Flowable z179769(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Environment env,Globals globals)
		{
			if((object)exp!=(object)Compound.nil&&(object)exp.cdr==(object)Compound.nil)
				return m79778 (m79776 (exp.car,cframe,env,globals),env,globals);
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Same filtering scheme as m79814, for clause 1's last argument with predicate z179775 and
		/// label 1.
		/// </summary>
		public Flowable m79778(Flowable matchresult,Environment env,Globals globals)
		{
			if((object)matchresult==(object)KStream.theEmptyStream) return KStream.theEmptyStream;
			Flowable cond = null;
			cond = z179775 (env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(matchresult)),globals);
		if((object)cond==(object)KStream.theEmptyStream) cond = KStream.theEmptyStream;
		else
		if(cond.isSingletonStream())
			if((object)cond!=(object)Globals.FALSE) cond = matchresult;
			else cond = KStream.theEmptyStream;
		else cond = cond.flatmap(new GenericInternalFunction (this,1,new Object[]{matchresult}));
			return cond;
		}

		/// <summary>
		/// Predicate for clause 1's last argument: z177587 applied to the m77694 value and the
		/// m79774 result.
		/// </summary>
		public Flowable z179775(Environment env,Globals globals)
		{
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.z177587).apply(
					env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.m77694)
					.cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,
							(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.m79774).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals))
							.cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),
					(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,
					globals);
		}

		/// <summary>
		/// Binds clause 1's last argument under m77694 for z179775 to test.
		/// </summary>
		public Flowable m79776(Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Environment env,Globals globals)
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.m77694,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp));
			return cframe;
		}

		/// <summary>
		/// Same filtering scheme as m79814, for clause 1's second argument with predicate m79770
		/// and label 0.
		/// </summary>
		public Flowable z179773(Flowable matchresult,Environment env,Globals globals)
		{
			if((object)matchresult==(object)KStream.theEmptyStream) return KStream.theEmptyStream;
			Flowable cond = null;
			cond = m79770 (env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(matchresult)),globals);
		if((object)cond==(object)KStream.theEmptyStream) cond = KStream.theEmptyStream;
		else
		if(cond.isSingletonStream())
			if((object)cond!=(object)Globals.FALSE) cond = matchresult;
			else cond = KStream.theEmptyStream;
		else cond = cond.flatmap(new GenericInternalFunction (this,0,new Object[]{matchresult}));
			return cond;
		}

		/// <summary>
		/// Predicate for clause 1's second argument: z177587 applied to the z177679 value and the
		/// result of m77588 applied to (m880), the same test clause 2 applies to its first
		/// argument.
		/// </summary>
		public Flowable m79770(Environment env,Globals globals)
		{
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.z177587).apply(
					env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.z177679)
					.cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,
							(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.m77588).apply(
								((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxxx.m880)
								.cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),
								(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals))
							.cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),
					(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,
					globals);
		}

		/// <summary>
		/// Binds clause 1's second argument under z177679 for m79770 to test.
		/// </summary>
		public Flowable z179771(Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Environment env,Globals globals)
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.z177679,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp));
			return cframe;
		}

		/// <summary>
		/// Same nested-functor check as m79794, used by clause 1: the first argument must be headed
		/// by m77416.
		/// </summary>
		public Flowable m79768(Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Environment env,Globals globals)
		{
			if((object)(exp = WfeHelper.wfeFunctorCheckExpression (exp,pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.m77416))!=null) return z179767 (((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Same as z179793: exactly two inner arguments, bound in order to m77412 and z177413; any
		/// other count yields the empty stream.
		/// </summary>
		public Flowable z179767(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Environment env,Globals globals)
		{
			if(exp.Length()==2)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.m77412,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				exp = (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.z177413,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				exp = (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp.cdr;
				return cframe;
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Continuation dispatcher invoked by flatmap: arg is the current stream element, and state
		/// is the array packed when the GenericInternalFunction was created.
		/// </summary>
		public override Flowable call(int label, Object[] state, Sexp arg)
		{
			Flowable result = null;
			// Labels 0, 1, 4, 5, 7, 8, 11 and 12 filter predicate values; labels 2, 3, 6, 9, 10
			// and 13 resume matching with the next argument.
			switch(label)
			{
				// Predicate filter for m79766: state[0] holds the candidate frame, which is kept
				// once for each value that is not FALSE.
				case 0:
					if((object)arg!=(object)Globals.FALSE) result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0];
					else return KStream.theEmptyStream;
					break;
				// Predicate filter for z179769, same rule as label 0.
				case 1:
					if((object)arg!=(object)Globals.FALSE) result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0];
					else return KStream.theEmptyStream;
					break;
				// arg is the frame produced by the preceding step; state holds the remaining
				// argument list, the environment and globals, in the order m79766 packed them.
				case 2:
					result = z179769 ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg),(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1],(Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
					break;
				// Continues clause 1 after its nested first argument: arg is the frame from
				// m79768, and state[0] holds the arguments after it.
				case 3:
					result = m79766 ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg),(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1],(Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
					break;
				// Predicate filter for m79790, same rule as label 0.
				case 4:
					if((object)arg!=(object)Globals.FALSE) result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0];
					else return KStream.theEmptyStream;
					break;
				// Predicate filter for z179781, same rule as label 0.
				case 5:
					if((object)arg!=(object)Globals.FALSE) result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0];
					else return KStream.theEmptyStream;
					break;
				// Continues clause 2 with its last argument, using the frame produced by m79790.
				case 6:
					result = z179781 ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg),(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1],(Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
					break;
				// Predicate filter for m79792, same rule as label 0.
				case 7:
					if((object)arg!=(object)Globals.FALSE) result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0];
					else return KStream.theEmptyStream;
					break;
				// Predicate filter for z179795, same rule as label 0.
				case 8:
					if((object)arg!=(object)Globals.FALSE) result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0];
					else return KStream.theEmptyStream;
					break;
				// Continues clause 3 with its last argument, using the frame produced by m79792.
				case 9:
					result = z179795 ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg),(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1],(Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
					break;
				// Continues clause 3 after its nested first argument, using the frame produced by
				// m79794.
				case 10:
					result = m79792 ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg),(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1],(Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
					break;
				// Predicate filter for z179815, same rule as label 0.
				case 11:
					if((object)arg!=(object)Globals.FALSE) result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0];
					else return KStream.theEmptyStream;
					break;
				// Predicate filter for m79806, same rule as label 0.
				case 12:
					if((object)arg!=(object)Globals.FALSE) result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0];
					else return KStream.theEmptyStream;
					break;
				// Continues clause 4 with its last argument, using the frame produced by z179815.
				case 13:
					result = m79806 ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg),(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1],(Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
					break;
				// A label outside 0 to 13 leaves result null.
				default:
					break;
			}
			return result;
		}
	}
}
