/*
 * Evaluates one rule over the first expression bound by matching the call's arguments, returning
 * the result of the first of five clauses whose pattern and guards succeed. Each clause checks the
 * expression's functor, then walks its argument list one element at a time. Each element is bound
 * to a variable in a growing Frame and tested by a guard that calls the function bound to z177587
 * in the environment extended by that frame. A match result is a stream of frames, with the empty
 * stream meaning failure, and flatmap over a GenericInternalFunction passes each surviving frame
 * to the next step. Those continuations come back into the class through call, whose numeric label
 * picks the next step or a truth filter, so labels and the methods that create them must stay in
 * step.
 */
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.utils;
using xxxx = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx;
using xxxxx = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxxx;

namespace Zenletia.JLCA.Maps
{
	/// <summary>
	/// A closure atom that runs the rule when applied and also serves as the target of its own
	/// GenericInternalFunction continuations, which the runtime sends back through call.
	/// </summary>
	public class java_sql_ResultSet_updateDouble : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Keeps the defining environment in the base class, where apply reads it as this.env when
		/// matching arguments.
		/// </summary>
		public java_sql_ResultSet_updateDouble(Zenletia.Kablok.Runtime.evaluator.environments.Environment env):base(env)
		{
		}
		#region Methods
		/// <summary>
		/// Entry point when the closure is called. The argument compound is matched against the
		/// pattern m77392 in the closure's own environment, and clause selection then runs in the
		/// environment that results.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// mmpat returns the closure environment extended with the pattern's bindings, and
			// m79708 reads the value of m77392 back out of that environment.
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env = MUtils.mmpat(xxxx.m77392, args, this.env); 
			return m79708(env, globals);
		}
		/// <summary>
		/// Tries the clauses in a fixed order and returns at the first one whose match stream is
		/// not empty. env is only reassigned inside a branch that returns, so every attempt starts
		/// from the environment built in apply. Clauses one and three both use functor z177419 with
		/// three arguments, and clauses two and four both use z177423 with two. Within each pair
		/// the first clause guards its z177679 argument with m77588 applied to m880 and the second
		/// with the zero-argument result of m77604, so reordering the checks changes which result
		/// wins.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m79708(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Only the head of the bound value is matched, so any later elements of m77392 are
			// ignored by this rule.
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp = env.lookupVariable(xxxx.m77392).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable s = null;
			// Every clause starts with no bindings. Matched variables build up in frames that grow
			// from this empty one.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// Clause one: functor z177419 with exactly three arguments, the first an m77416 form
			// of two parts. Only the first frame of the stream is used, so when several frames
			// pass the guards the earliest one decides. The result is the value bound to m77420,
			// returned without being called.
			if ((s = z179723(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				// Adjoining the winning frame makes the matched variables visible to the lookup
				// that follows. The later clauses do the same before they read their result.
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) s.getHead());
				return env.lookupVariable(xxxx.m77420);
			} 
			// Clause two: functor z177423 with exactly two plain arguments. The first argument is
			// guarded with m77588 applied to m880 and the second with z179717.
			if ((s = m79734(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) s.getHead());
				// m77424 is looked up and invoked with an empty argument list, so the value it
				// returns becomes the result, not the binding itself.
				return env.lookupVariable(xxxx.m77424).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals);
			} 
			// Clause three: the same three-argument z177419 shape as clause one, but its second
			// argument is checked against the zero-argument result of m77604. An expression that
			// failed only that guard in clause one can still match here.
			if ((s = m79748(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) s.getHead());
				return env.lookupVariable(xxxx.m77420);
			} 
			// Clause four: the same two-argument z177423 shape as clause two, with the first
			// argument checked against the zero-argument result of m77604. Like clause two, it
			// calls m77424 with no arguments to produce its result.
			if ((s = z179759(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) s.getHead());
				return env.lookupVariable(xxxx.m77424).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals);
			} 
			// Catch-all clause. m79760 ignores the expression and hands back the frame it was
			// given, here PairFrame.nil, and a non-empty result here yields Compound.nil.
			if ((s = m79760(exp, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) s.getHead());
				return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
			} 
			// Returned when the catch-all check also produces the empty stream.
			return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
		}
		/// <summary>
		/// Matches any expression without binding anything by returning cframe unchanged. expr, env
		/// and globals are not consulted.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m79760(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe;
		}
		/// <summary>
		/// Functor test for clause four. wfeFunctorCheckExpression returns null when exp is not a
		/// z177423 form, and otherwise returns the compound whose cdr is the argument list.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z179759(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, xxxx.z177423)) != null)
				return m79758(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// First argument of clause four. An empty list fails at once. Otherwise the head is bound
		/// to z177679 and guarded, and each frame that survives goes with the remaining arguments
		/// to label 13, which continues in z179749.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m79758(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				return z179753(z179751(exp.car, cframe, env, globals), env, globals).flatmap(new GenericInternalFunction(this, 13, new object[] { exp.cdr, env, globals }));
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Last argument of clause four. Exactly one element must remain, so a call with one or
		/// three arguments fails here. That element is bound to m77694 on top of the frame from the
		/// first step and then guarded through m79754.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z179749(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				return z179757(z179755(exp.car, cframe, env, globals), env, globals);
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Converts a guard's value into zero or more copies of the candidate frame, and the other
		/// seven guard wrappers follow the same pattern. The guard runs in env adjoined with
		/// matchresult, so it sees every binding made so far. Example: a single non-FALSE value
		/// returns matchresult, and a single FALSE returns the empty stream. A stream (TRUE, FALSE,
		/// TRUE) is flatmapped through label 12 and yields the frame twice.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z179757(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// A failed binding step carries the empty stream straight through, before the cast to
			// Frame and without running the guard.
			if (matchresult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			// The adjoined environment exists only for the guard call. The frame itself, not this
			// environment, is what moves on.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable t = m79754(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) matchresult), globals);
			// The empty stream and FALSE are found by comparison with the shared KStream and
			// Globals instances.
			if (t == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				t  = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; 
			else if (t.isSingletonStream())
				if (t != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
					t  = matchresult; 
				else
					t = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; 
			else
				t = t.flatmap(new GenericInternalFunction(this, 12, new object[] { matchresult }));
			return t;
		}
		/// <summary>
		/// Guard for the last argument. It calls the function bound to z177587 with a two-element
		/// list: the value of m77694 and the result of calling z179717 with no arguments. The list
		/// is built by crossing each value onto the rest with Compound.consFunc, ending in
		/// Compound.nil.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m79754(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(xxxx.z177587).apply(env.lookupVariable(xxxx.m77694).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(xxxx.z179717).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
		}
		/// <summary>
		/// Binds the current element to m77694 in the frame passed in. The cast to Flowable throws
		/// if the element is not one.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z179755(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(xxxx.m77694, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp)); 
			return cframe;
		}
		/// <summary>
		/// Guard wrapper for the first argument of clause four. It runs m79750 and uses label 11
		/// when the guard yields several values.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z179753(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (matchresult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable t = m79750(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) matchresult), globals);
			if (t == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				t  = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; 
			else if (t.isSingletonStream())
				if (t != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
					t  = matchresult; 
				else
					t = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; 
			else
				t = t.flatmap(new GenericInternalFunction(this, 11, new object[] { matchresult }));
			return t;
		}
		/// <summary>
		/// Guard for the first argument of clause four. It calls z177587 with the z177679 value and
		/// the zero-argument result of m77604.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m79750(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(xxxx.z177587).apply(env.lookupVariable(xxxx.z177679).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(xxxx.m77604).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
		}
		/// <summary>
		/// Binds the first argument of clause four to z177679. At this step the frame is still the
		/// empty starting frame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z179751(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(xxxx.z177679, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp)); 
			return cframe;
		}
		/// <summary>
		/// Functor test for clause three. An expression that is not a z177419 form gives the empty
		/// stream, so m79708 moves on to clause four.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m79748(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, xxxx.z177419)) != null)
				return z179747(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// The first argument of clause three must be an m77416 form, checked by z179737. Each
		/// frame that form yields goes with the remaining arguments through label 10 into z179735.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z179747(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				return z179737(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 10, new object[] { exp.cdr, env, globals }));
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Second argument of clause three. It is bound to z177679 on top of the m77412 and z177413
		/// bindings already in cframe, guarded through m79742, and then label 9 continues in m79738
		/// with the remaining arguments.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z179735(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				return m79742(m79740(exp.car, cframe, env, globals), env, globals).flatmap(new GenericInternalFunction(this, 9, new object[] { exp.cdr, env, globals }));
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Third and last argument of clause three. Exactly one element must remain, so extra
		/// trailing arguments make the clause fail.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m79738(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				return m79746(m79744(exp.car, cframe, env, globals), env, globals);
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Guard wrapper for the third argument of clause three. It runs z179743 and uses label 8
		/// when the guard yields several values.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m79746(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (matchresult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable t = z179743(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) matchresult), globals);
			if (t == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				t  = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; 
			else if (t.isSingletonStream())
				if (t != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
					t  = matchresult; 
				else
					t = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; 
			else
				t = t.flatmap(new GenericInternalFunction(this, 8, new object[] { matchresult }));
			return t;
		}
		/// <summary>
		/// Makes the same call as m79754: z177587 applied to the m77694 value and the result of
		/// z179717.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z179743(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(xxxx.z177587).apply(env.lookupVariable(xxxx.m77694).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(xxxx.z179717).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
		}
		/// <summary>
		/// Binds the last argument of clause three to m77694.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m79744(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(xxxx.m77694, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp)); 
			return cframe;
		}
		/// <summary>
		/// Guard wrapper for the second argument of clause three. It runs z179739 and uses label 7
		/// when the guard yields several values.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m79742(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (matchresult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable t = z179739(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) matchresult), globals);
			if (t == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				t  = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; 
			else if (t.isSingletonStream())
				if (t != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
					t  = matchresult; 
				else
					t = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; 
			else
				t = t.flatmap(new GenericInternalFunction(this, 7, new object[] { matchresult }));
			return t;
		}
		/// <summary>
		/// Makes the same call as m79750: the z177679 value checked against the zero-argument
		/// result of m77604.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z179739(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(xxxx.z177587).apply(env.lookupVariable(xxxx.z177679).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(xxxx.m77604).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
		}
		/// <summary>
		/// Binds the second argument of clause three to z177679.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m79740(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(xxxx.z177679, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp)); 
			return cframe;
		}
		/// <summary>
		/// Checks that the first argument of clause three is an m77416 form. If so, m79736 splits
		/// its arguments; otherwise the clause fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z179737(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, xxxx.m77416)) != null)
				return m79736(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Binds the two parts of the m77416 form to m77412 and z177413, in that order. Any other
		/// length, such as one or three parts, gives the empty stream. Unlike the other binding
		/// steps, this one runs no guard.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m79736(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(xxxx.m77412, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)); 
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(xxxx.z177413, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)); 
				exp = exp.cdr;
				return cframe;
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Functor test for clause two. Only z177423 forms reach z179733.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m79734(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, xxxx.z177423)) != null)
				return z179733(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// First argument of clause two. It is bound to z177679 and guarded through m79728, and
		/// each surviving frame goes with the remaining arguments to label 6, which continues in
		/// m79724.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z179733(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				return m79728(m79726(exp.car, cframe, env, globals), env, globals).flatmap(new GenericInternalFunction(this, 6, new object[] { exp.cdr, env, globals }));
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Last argument of clause two. Exactly one element must remain. It is bound to m77694 and
		/// guarded through m79732.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m79724(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				return m79732(m79730(exp.car, cframe, env, globals), env, globals);
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Guard wrapper for the last argument of clause two. It runs z179729 and uses label 5 when
		/// the guard yields several values.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m79732(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (matchresult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable t = z179729(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) matchresult), globals);
			if (t == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				t  = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; 
			else if (t.isSingletonStream())
				if (t != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
					t  = matchresult; 
				else
					t = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; 
			else
				t = t.flatmap(new GenericInternalFunction(this, 5, new object[] { matchresult }));
			return t;
		}
		/// <summary>
		/// Makes the same call as m79754, applied to the m77694 binding of clause two.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z179729(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(xxxx.z177587).apply(env.lookupVariable(xxxx.m77694).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(xxxx.z179717).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
		}
		/// <summary>
		/// Binds the last argument of clause two to m77694.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m79730(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(xxxx.m77694, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp)); 
			return cframe;
		}
		/// <summary>
		/// Guard wrapper for the first argument of clause two. It runs z179725 and uses label 4
		/// when the guard yields several values.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m79728(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (matchresult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable t = z179725(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) matchresult), globals);
			if (t == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				t  = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; 
			else if (t.isSingletonStream())
				if (t != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
					t  = matchresult; 
				else
					t = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; 
			else
				t = t.flatmap(new GenericInternalFunction(this, 4, new object[] { matchresult }));
			return t;
		}
		/// <summary>
		/// Guard for the first argument of clause two. It calls z177587 with the z177679 value and
		/// the result of applying m77588 to a one-element list that holds xxxxx.m880.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z179725(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(xxxx.z177587).apply(env.lookupVariable(xxxx.z177679).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(xxxx.m77588).apply(xxxxx.m880.cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
		}
		/// <summary>
		/// Binds the first argument of clause two to z177679 in the empty starting frame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m79726(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(xxxx.z177679, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp)); 
			return cframe;
		}
		/// <summary>
		/// Functor test for clause one. It uses the same z177419 functor as clause three, so an
		/// expression of that functor is tried here first.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z179723(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, xxxx.z177419)) != null)
				return m79722(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// The first argument of clause one must be an m77416 form, checked by z179711. Each frame
		/// that form yields continues through label 3 into z179709 with the remaining arguments.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m79722(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				return z179711(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 3, new object[] { exp.cdr, env, globals }));
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Second argument of clause one. It is bound to z177679 beside the m77412 and z177413
		/// bindings and guarded through m79716. Label 2 then continues in m79712.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z179709(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				return m79716(m79714(exp.car, cframe, env, globals), env, globals).flatmap(new GenericInternalFunction(this, 2, new object[] { exp.cdr, env, globals }));
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Third and last argument of clause one. Exactly one element must remain. For example,
		/// F(G(a, b), x, y) arrives here with (y): y is bound to m77694 and guarded, giving a frame
		/// that holds a, b, x and y.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m79712(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				return z179721(z179719(exp.car, cframe, env, globals), env, globals);
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Guard wrapper for the third argument of clause one. It runs m79718 and uses label 1 when
		/// the guard yields several values.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z179721(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (matchresult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable t = m79718(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) matchresult), globals);
			if (t == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				t  = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; 
			else if (t.isSingletonStream())
				if (t != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
					t  = matchresult; 
				else
					t = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; 
			else
				t = t.flatmap(new GenericInternalFunction(this, 1, new object[] { matchresult }));
			return t;
		}
		/// <summary>
		/// Makes the same call as m79754, here for the m77694 binding of clause one.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m79718(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(xxxx.z177587).apply(env.lookupVariable(xxxx.m77694).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(xxxx.z179717).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
		}
		/// <summary>
		/// Binds the third argument of clause one to m77694.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z179719(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(xxxx.m77694, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp)); 
			return cframe;
		}
		/// <summary>
		/// Guard wrapper for the second argument of clause one. It runs z179713 and uses label 0
		/// when the guard yields several values.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m79716(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (matchresult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable t = z179713(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) matchresult), globals);
			if (t == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				t  = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; 
			else if (t.isSingletonStream())
				if (t != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
					t  = matchresult; 
				else
					t = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; 
			else
				t = t.flatmap(new GenericInternalFunction(this, 0, new object[] { matchresult }));
			return t;
		}
		/// <summary>
		/// Makes the same call as z179725: the z177679 value checked against m77588 applied to
		/// m880.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z179713(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(xxxx.z177587).apply(env.lookupVariable(xxxx.z177679).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(xxxx.m77588).apply(xxxxx.m880.cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
		}
		/// <summary>
		/// Binds the second argument of clause one to z177679.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m79714(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(xxxx.z177679, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp)); 
			return cframe;
		}
		/// <summary>
		/// Checks that the first argument of clause one is an m77416 form. If so, m79710 splits its
		/// two parts.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z179711(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, xxxx.m77416)) != null)
				return m79710(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Binds the two parts to m77412 and z177413, in that order. Any length other than two
		/// makes clause one fail for this expression.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m79710(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(xxxx.m77412, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)); 
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(xxxx.z177413, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)); 
				exp = exp.cdr;
				return cframe;
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		#endregion Methods
		/// <summary>
		/// Continuation dispatcher for every flatmap in this class. state is the array captured
		/// when the GenericInternalFunction was created, and arg is one element of the stream being
		/// flatmapped.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable t = null;
			// Labels 0, 1, 4, 5, 7, 8, 11 and 12 are truth filters that return the saved frame for
			// each guard value that is not FALSE. Labels 2, 3, 6, 9, 10 and 13 resume matching:
			// state holds the remaining arguments, the environment and globals, and arg is the
			// frame to extend.
			switch(label)
			{
				// Filter for the second argument of clause one. A FALSE value contributes nothing,
				// and any other value contributes one copy of the frame.
				case 0:
					if (arg != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
						t  = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0]; 
					else
						return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					break;
				case 1:
					if (arg != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
						t  = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0]; 
					else
						return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					break;
				// Continues clause one with its last argument. The frame produced by the
				// second-argument step becomes cframe.
				case 2:
					t = m79712((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]); 
					break;
				// Continues clause one after the m77416 form has been split. The frame holding
				// m77412 and z177413 is extended with the second argument.
				case 3:
					t = z179709((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]); 
					break;
				// Filter for the first argument of clause two.
				case 4:
					if (arg != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
						t  = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0]; 
					else
						return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					break;
				case 5:
					if (arg != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
						t  = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0]; 
					else
						return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					break;
				// Continues clause two with its last argument, using the frame that holds the
				// z177679 binding.
				case 6:
					t = m79724((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]); 
					break;
				case 7:
					if (arg != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
						t  = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0]; 
					else
						return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					break;
				case 8:
					if (arg != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
						t  = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0]; 
					else
						return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					break;
				// Continues clause three with its last argument.
				case 9:
					t = m79738((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]); 
					break;
				// Continues clause three with its second argument after the m77416 form has been
				// split.
				case 10:
					t = z179735((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]); 
					break;
				case 11:
					if (arg != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
						t  = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0]; 
					else
						return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					break;
				case 12:
					if (arg != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
						t  = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0]; 
					else
						return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					break;
				// Continues clause four with its last argument, using the frame that holds the
				// z177679 binding.
				case 13:
					t = z179749((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]); 
					break;
			}
			// Continuation labels reach here with t set. A label outside 0 to 13 would return
			// null.
			return t;
		}
	}
}
