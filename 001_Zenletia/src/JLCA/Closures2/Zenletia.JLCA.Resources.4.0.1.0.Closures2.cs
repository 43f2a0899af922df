/*
 * Defines four ClosureAtom subclasses that each act as a small procedure with several clauses. The
 * integer id given to the constructor picks one fixed clause, and apply runs it. A clause fires
 * only when called with no arguments, that is, when args is Compound.nil. It then extends the
 * closure's inherited environment with the head of PairFrame.nil and calls one Evaluate method.
 * Every Evaluate method looks up the variable EmptyRecord.m1970 in that environment and applies it
 * to a two-element list whose first element is always Placeholder.z13547 and whose second is a
 * Placeholder value specific to that method. When the clause does not fire, apply falls back on
 * exp: it yields the empty stream, returns a symbol unchanged, or throws.
 */
namespace Zenletia.JLCA.Closures2
{
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.exceptions;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	
	/// <summary>
	/// Holds two clauses: closureid 1 runs EvaluatePathAFirst and closureid 0 runs
	/// EvaluatePathASecond. Any other id matches no case in apply, leaves ifCondition null and
	/// makes apply return null.
	/// </summary>
	public class PairPathClosureA : ClosureAtom
	{
		/// <summary>
		/// Looks up EmptyRecord.m1970 in env, which apply has already extended with a frame. It
		/// applies the found value to the list (Placeholder.z13547 Placeholder.m2058), built by two
		/// cross calls with Compound.consFunc ending in Compound.nil. It passes null as exp, hands
		/// globals through unchanged and returns the callee's stream as is.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluatePathAFirst(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
	return env.lookupVariable(EmptyRecord.m1970).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Placeholder.z13547).cross(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Placeholder.m2058).cross(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
	}
	
		/// <summary>
		/// Same shape as EvaluatePathAFirst except for the second list element, Placeholder.m2052
		/// instead of Placeholder.m2058, so the two clauses call the same looked-up value with
		/// different arguments.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluatePathASecond(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
	return env.lookupVariable(EmptyRecord.m1970).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Placeholder.z13547).cross(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Placeholder.m2052).cross(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
	}
	
		/// <summary>
		/// Chooses the clause apply runs. It is set once in the constructor and never changed
		/// afterward in this class, so one instance always behaves as the same clause.
		/// </summary>
		private int closureid = 0;
		
		/// <summary>
		/// The environment goes to the ClosureAtom base and is later read as env in apply, and cid
		/// is stored as closureid. For example, new PairPathClosureA(0, e, g) builds a closure
		/// whose apply, called with no arguments, runs EvaluatePathASecond.
		/// </summary>
		public PairPathClosureA(int cid, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
			: base(env)
		{
			closureid = cid;
		}
		
		/// <summary>
		/// Returns a stream by one of two routes: if args is empty, the clause chosen by closureid
		/// evaluates; otherwise exp decides the result. ifCondition acts as a marker, where
		/// PairFrame.nil means the clause ran and KStream.theEmptyStream means it was rejected and
		/// the fallback must run.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable returnValue = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable ifCondition = null;
			switch (this.closureid)
			{
				case  1:
					// The clauses take no parameters, so any non-empty argument list rejects the
					// clause rather than being bound.
					if (args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
					{
						ifCondition = global::Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
						// The head of PairFrame.nil is cast to Frame and adjoined to the inherited
						// env, giving EvaluatePathAFirst an extended environment in which the
						// lookup of EmptyRecord.m1970 then happens.
						returnValue = EvaluatePathAFirst(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)ifCondition.getHead()), globals);
					}
					else
					{
						// Marks the clause as rejected so the check after the switch takes the
						// fallback on exp.
						ifCondition = global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					break;
				case  0:
					if (args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
					{
						ifCondition = global::Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
						returnValue = EvaluatePathASecond(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)ifCondition.getHead()), globals);
					}
					else
					{
						ifCondition = global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					break;
			}
			// Runs only when a case rejected its arguments. If the clause ran, ifCondition is
			// PairFrame.nil and the Evaluate result is returned untouched. If no case matched,
			// ifCondition is still null and this block is skipped too.
			if (ifCondition == global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
			// The casts to object force a reference comparison with EmptyRecord.m5848, so only
			// that exact instance yields the empty stream, whatever equality operator Flowable may
			// define.
			if ((object)exp == (object)EmptyRecord.m5848)
			{
			returnValue = global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		else
			if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
			{
				// A symbol passed as exp comes back unchanged as the result.
				returnValue = exp;
			}
			else
			{
				// Any other exp is an error and its ToString text becomes the message. A null exp,
				// which could not be turned into text, gets the fixed message instead.
				throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException(exp == null ? "Out of the language" : exp.ToString());
			}
			}
			return returnValue;
		}
		
	}
	
	/// <summary>
	/// Applies the same pattern with four clauses: closureid 3, 2, 1 and 0 run EvaluatePathBFirst,
	/// Second, Third and Fourth in that order, so the id counts down while the method ordinal
	/// counts up.
	/// </summary>
	public class PairPathClosureB : ClosureAtom
	{
		/// <summary>
		/// Applies the value of EmptyRecord.m1970 in the adjoined environment to
		/// (Placeholder.z13547 Placeholder.m2048). The first element is shared by every Evaluate
		/// method in this class, and the second is Placeholder.m2048 here.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluatePathBFirst(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
	return env.lookupVariable(EmptyRecord.m1970).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Placeholder.z13547).cross(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Placeholder.m2048).cross(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
	}
	
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluatePathBSecond(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
	return env.lookupVariable(EmptyRecord.m1970).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Placeholder.z13547).cross(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Placeholder.m2044).cross(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
	}
	
		/// <summary>
		/// Reached for closureid 1, it passes Placeholder.m2040 as the second list element.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluatePathBThird(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
	return env.lookupVariable(EmptyRecord.m1970).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Placeholder.z13547).cross(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Placeholder.m2040).cross(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
	}
	
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluatePathBFourth(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
	return env.lookupVariable(EmptyRecord.m1970).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Placeholder.z13547).cross(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Placeholder.m2034).cross(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
	}
	
		/// <summary>
		/// Only the values 0 to 3 select a clause; other ids fall through the switch with no
		/// effect.
		/// </summary>
		private int closureid = 0;
		
		public PairPathClosureB(int cid, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
			: base(env)
		{
			closureid = cid;
		}
		
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable returnValue = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable ifCondition = null;
			// Each case label is matched by equality only, so their descending order in the source
			// has no effect on which clause runs.
			switch (this.closureid)
			{
				case  3:
					if (args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
					{
						ifCondition = global::Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
						returnValue = EvaluatePathBFirst(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)ifCondition.getHead()), globals);
					}
					else
					{
						ifCondition = global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					break;
				case  2:
					if (args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
					{
						ifCondition = global::Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
						returnValue = EvaluatePathBSecond(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)ifCondition.getHead()), globals);
					}
					else
					{
						ifCondition = global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					break;
				case  1:
					if (args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
					{
						ifCondition = global::Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
						// As a worked case, PairPathClosureB built with cid 1 and called with
						// Compound.nil as args lands here. It returns whatever applying
						// EmptyRecord.m1970 to (Placeholder.z13547 Placeholder.m2040) produces.
						returnValue = EvaluatePathBThird(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)ifCondition.getHead()), globals);
					}
					else
					{
						ifCondition = global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					break;
				case  0:
					if (args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
					{
						ifCondition = global::Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
						returnValue = EvaluatePathBFourth(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)ifCondition.getHead()), globals);
					}
					else
					{
						ifCondition = global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					break;
			}
			// This fallback is shared by all four cases and depends only on exp, not on which
			// clause rejected the call.
			if (ifCondition == global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
			// Compared by identity, not by value.
			if ((object)exp == (object)EmptyRecord.m5848)
			{
			returnValue = global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		else
			if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
			{
				returnValue = exp;
			}
			else
			{
				// The thrown exception ends the call, so nothing is returned for a non-symbol exp
				// other than EmptyRecord.m5848.
				throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException(exp == null ? "Out of the language" : exp.ToString());
			}
			}
			// Null here means closureid matched no case; otherwise the value is the Evaluate
			// result, the empty stream, or the symbol exp.
			return returnValue;
		}
		
	}
	
	/// <summary>
	/// Same four-clause layout as PairPathClosureB, with second list elements Placeholder.m2030,
	/// m2026, m2022 and m2016 for closureid 3 down to 0.
	/// </summary>
	public class PairPathClosureC : ClosureAtom
	{
		/// <summary>
		/// Reached for closureid 3, it passes the list (Placeholder.z13547 Placeholder.m2030).
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluatePathCFirst(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
	return env.lookupVariable(EmptyRecord.m1970).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Placeholder.z13547).cross(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Placeholder.m2030).cross(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
	}
	
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluatePathCSecond(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
	return env.lookupVariable(EmptyRecord.m1970).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Placeholder.z13547).cross(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Placeholder.m2026).cross(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
	}
	
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluatePathCThird(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
	return env.lookupVariable(EmptyRecord.m1970).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Placeholder.z13547).cross(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Placeholder.m2022).cross(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
	}
	
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluatePathCFourth(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
	// The inner cross call builds the tail by pairing Placeholder.m2016 with Compound.nil, and the
	// outer one puts Placeholder.z13547 in front of it.
	return env.lookupVariable(EmptyRecord.m1970).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Placeholder.z13547).cross(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Placeholder.m2016).cross(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
	}
	
		private int closureid = 0;
		
		public PairPathClosureC(int cid, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
			: base(env)
		{
			closureid = cid;
		}
		
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable returnValue = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable ifCondition = null;
			// closureid picks exactly one case. With args empty, that case both evaluates and sets
			// PairFrame.nil, so the fallback below is skipped.
			switch (this.closureid)
			{
				case  3:
					if (args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
					{
						ifCondition = global::Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
						returnValue = EvaluatePathCFirst(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)ifCondition.getHead()), globals);
					}
					else
					{
						ifCondition = global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					break;
				case  2:
					if (args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
					{
						ifCondition = global::Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
						returnValue = EvaluatePathCSecond(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)ifCondition.getHead()), globals);
					}
					else
					{
						ifCondition = global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					break;
				case  1:
					if (args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
					{
						ifCondition = global::Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
						returnValue = EvaluatePathCThird(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)ifCondition.getHead()), globals);
					}
					else
					{
						ifCondition = global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					break;
				case  0:
					if (args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
					{
						ifCondition = global::Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
						// For closureid 0 the last method, EvaluatePathCFourth, runs, matching the
						// descending id order used across these classes.
						returnValue = EvaluatePathCFourth(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)ifCondition.getHead()), globals);
					}
					else
					{
						ifCondition = global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					break;
			}
			// When args is non-empty, the result no longer depends on closureid.
			if (ifCondition == global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
			if ((object)exp == (object)EmptyRecord.m5848)
			{
			returnValue = global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		else
			if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
			{
				returnValue = exp;
			}
			else
			{
				// For example, a non-symbol exp that is not EmptyRecord.m5848 throws with
				// exp.ToString() as the message, while a null exp throws with "Out of the
				// language".
				throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException(exp == null ? "Out of the language" : exp.ToString());
			}
			}
			return returnValue;
		}
		
	}
	
	/// <summary>
	/// The last four-clause variant, with second list elements Placeholder.m2012, m2008, m2004 and
	/// m1998 for closureid 3, 2, 1 and 0.
	/// </summary>
	public class PairPathClosureD : ClosureAtom
	{
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluatePathDFirst(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
	return env.lookupVariable(EmptyRecord.m1970).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Placeholder.z13547).cross(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Placeholder.m2012).cross(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
	}
	
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluatePathDSecond(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
	return env.lookupVariable(EmptyRecord.m1970).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Placeholder.z13547).cross(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Placeholder.m2008).cross(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
	}
	
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluatePathDThird(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
	return env.lookupVariable(EmptyRecord.m1970).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Placeholder.z13547).cross(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Placeholder.m2004).cross(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
	}
	
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluatePathDFourth(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
	// Reached for closureid 0, it passes the list (Placeholder.z13547 Placeholder.m1998) and
	// returns the looked-up value's result without further checks.
	return env.lookupVariable(EmptyRecord.m1970).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Placeholder.z13547).cross(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Placeholder.m1998).cross(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
	}
	
		private int closureid = 0;
		
		public PairPathClosureD(int cid, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
			: base(env)
		{
			closureid = cid;
		}
		
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable returnValue = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable ifCondition = null;
			// Each case writes ifCondition before returnValue, because the adjoined frame is read
			// from ifCondition.getHead() in the same step.
			switch (this.closureid)
			{
				case  3:
					if (args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
					{
						ifCondition = global::Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
						returnValue = EvaluatePathDFirst(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)ifCondition.getHead()), globals);
					}
					else
					{
						ifCondition = global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					break;
				case  2:
					if (args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
					{
						ifCondition = global::Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
						returnValue = EvaluatePathDSecond(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)ifCondition.getHead()), globals);
					}
					else
					{
						ifCondition = global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					break;
				case  1:
					if (args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
					{
						ifCondition = global::Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
						returnValue = EvaluatePathDThird(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)ifCondition.getHead()), globals);
					}
					else
					{
						ifCondition = global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					break;
				case  0:
					if (args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
					{
						ifCondition = global::Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
						// PairFrame.nil is assigned to ifCondition first so its head can be read
						// for adjoin, and the same assignment later keeps the fallback check
						// false.
						returnValue = EvaluatePathDFourth(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)ifCondition.getHead()), globals);
					}
					else
					{
						ifCondition = global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					break;
			}
			// Skipped both for a clause that ran and for an unknown closureid.
			if (ifCondition == global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
			if ((object)exp == (object)EmptyRecord.m5848)
			{
			returnValue = global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		else
			if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
			{
				returnValue = exp;
			}
			else
			{
				// UnknownErrorException carries the text of exp, or "Out of the language" when exp
				// is null.
				throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException(exp == null ? "Out of the language" : exp.ToString());
			}
			}
			// Returns the Evaluate result, the empty stream, exp itself, or null for an unknown
			// closureid.
			return returnValue;
		}
		
	}
}
