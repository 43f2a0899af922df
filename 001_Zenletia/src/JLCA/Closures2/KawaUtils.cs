/*
 * Four closure classes each use an integer id, fixed at construction, to pick one of four bodies,
 * and a body runs only when the call's argument list is the empty list. A matching call adds the
 * head of PairFrame.nil as a frame on the inherited environment. It then looks up the function
 * bound to EmptyRecord.m1970 there and applies it to a two-item list whose first item is
 * Placeholder.z12249 and whose second depends on class and id. A non-empty argument list instead
 * falls through to a check on exp, which returns the empty stream, returns exp itself, or throws.
 * The classes share no state, and each instance keeps only its own id and environment.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.streams;

namespace Zenletia.JLCA.Closures2
{
	/// <summary>
	/// This class is used to represent the
	/// lambda constructs.
	/// </summary>
	public class FirstPairClosure : ClosureAtom
	{
		/// <summary>
		/// Body selected by id 3; it receives the environment apply has already extended, and
		/// passes globals through unchanged to the looked-up function.
		/// </summary>
		public Flowable EvaluateOperandsA(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The inner cross joins Placeholder.z13199 onto Compound.nil with Compound.consFunc,
			// and the outer puts Placeholder.z12249 in front, so the argument list is (z12249
			// z13199); exp is passed as null.
			return env.lookupVariable(EmptyRecord.m1970).apply(((Sexp)Placeholder.z12249).cross(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Compound.consFunc), ((Sexp)Placeholder.z13199).cross(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Compound.consFunc), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Compound.nil))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null), globals);
		}
		
		/// <summary>
		/// Body for id 2, built like EvaluateOperandsA but with Placeholder.z13193 as the second
		/// list item.
		/// </summary>
		public Flowable EvaluateOperandsB(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(EmptyRecord.m1970).apply(((Sexp)Placeholder.z12249).cross(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Compound.consFunc), ((Sexp)Placeholder.z13193).cross(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Compound.consFunc), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Compound.nil))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null), globals);
		}
		
		/// <summary>
		/// Body for id 1, with Placeholder.z13189 as the second list item.
		/// </summary>
		public Flowable EvaluateOperandsC(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(EmptyRecord.m1970).apply(((Sexp)Placeholder.z12249).cross(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Compound.consFunc), ((Sexp)Placeholder.z13189).cross(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Compound.consFunc), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Compound.nil))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null), globals);
		}
		
		/// <summary>
		/// Body for id 0, with Placeholder.z13185 as the second list item.
		/// </summary>
		public Flowable EvaluateOperandsD(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(EmptyRecord.m1970).apply(((Sexp)Placeholder.z12249).cross(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Compound.consFunc), ((Sexp)Placeholder.z13185).cross(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Compound.consFunc), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Compound.nil))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null), globals);
		}
		
		/// <summary>
		/// Chooses which body apply runs; only the values 0 to 3 have a case, and the value is set
		/// only by the constructor.
		/// </summary>
		private int closureid = 0;
		
		/// <summary>
		/// cid becomes closureid, and env goes to the base ClosureAtom; apply later extends that
		/// inherited env with adjoin before each body runs.
		/// </summary>
		public FirstPairClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals):base(env)
		{
			this.closureid = cid;
		}
		
		/// <summary>
		/// For example, an instance built with cid 2 and called with Compound.nil runs
		/// EvaluateOperandsB; called with a non-empty list and a SymbolAtom as exp, it returns that
		/// symbol instead.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// rv stays null when closureid is outside 0 to 3, because no case runs and the
			// fallback below is skipped, so apply then returns null.
			Flowable rv = null;
			// _aux works as a flag: it holds KStream.theEmptyStream only when a case saw non-empty
			// args, and that is what triggers the exp check after the switch.
			Flowable _aux = null;
			switch (this.closureid)
			{
				
				// Cases run from id 3 down to 0, so id 3 maps to EvaluateOperandsA and id 0 to
				// EvaluateOperandsD.
				case 3:  
					// Reference comparison, so only the shared Compound.nil instance counts as no
					// arguments; any other object takes the else branch.
					if ((object) args == (object) Compound.nil)
					{
						_aux = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
						// The head of PairFrame.nil is cast to Frame and adjoined to env before
						// the body looks up its function; the cast throws InvalidCastException if
						// that head is not a Frame.
						rv = EvaluateOperandsA(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) _aux.getHead())), globals);
					}
					else
						_aux = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					break;
				
				// Id 2 runs EvaluateOperandsB under the same empty-args test as case 3.
				case 2:  
					if ((object) args == (object) Compound.nil)
					{
						_aux = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
						rv = EvaluateOperandsB(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) _aux.getHead())), globals);
					}
					else
						_aux = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					break;
				
				// Id 1 runs EvaluateOperandsC.
				case 1:  
					if ((object) args == (object) Compound.nil)
					{
						_aux = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
						rv = EvaluateOperandsC(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) _aux.getHead())), globals);
					}
					else
						_aux = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					break;
				
				// Id 0 runs EvaluateOperandsD.
				case 0:  
					if ((object) args == (object) Compound.nil)
					{
						_aux = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
						rv = EvaluateOperandsD(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) _aux.getHead())), globals);
					}
					else
						_aux = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					break;
				}
			// Runs only when args was non-empty; after a body has run, _aux is PairFrame.nil, so
			// the body's result is returned unchanged.
			if ((object)_aux == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				// An exp that is the very EmptyRecord.m5848 object makes the call yield the empty
				// stream.
				if ((object) exp == (object) EmptyRecord.m5848)
				{
					rv = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
					
				else if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
				{
					// A symbol passed as exp is returned unchanged as the result.
					rv = exp;
				}
					
				else
				{
					// Any other exp fails the call. The message is exp's own text, or a fixed
					// string when exp is null, because calling ToString on null would throw a
					// NullReferenceException instead.
					throw new UnknownErrorException((exp == null)?"Out of the language":exp.ToString());
				}
			}
			// The result is the body's value, the empty stream, exp itself, or null for an
			// unmatched id.
			return rv;
		}
	}
	

	/// <summary>
	/// This class is used to represent the
	/// lambda constructs.
	/// </summary>
	public class SecondPairClosure : ClosureAtom
	{
		/// <summary>
		/// Body for id 3 in this class, built the same way as in FirstPairClosure, with
		/// Placeholder.z13181 as the second list item after Placeholder.z12249.
		/// </summary>
		public Flowable EvaluateOperandsE(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(EmptyRecord.m1970).apply(((Sexp)Placeholder.z12249).cross(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Compound.consFunc), ((Sexp)Placeholder.z13181).cross(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Compound.consFunc), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Compound.nil))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null), globals);
		}
		
		/// <summary>
		/// Body for id 2, with Placeholder.z13175 as the second list item.
		/// </summary>
		public Flowable EvaluateOperandsF(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(EmptyRecord.m1970).apply(((Sexp)Placeholder.z12249).cross(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Compound.consFunc), ((Sexp)Placeholder.z13175).cross(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Compound.consFunc), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Compound.nil))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null), globals);
		}
		
		/// <summary>
		/// Body for id 1, with Placeholder.z13171 as the second list item.
		/// </summary>
		public Flowable EvaluateOperandsG(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(EmptyRecord.m1970).apply(((Sexp)Placeholder.z12249).cross(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Compound.consFunc), ((Sexp)Placeholder.z13171).cross(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Compound.consFunc), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Compound.nil))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null), globals);
		}
		
		/// <summary>
		/// Body for id 0, with Placeholder.z13167 as the second list item.
		/// </summary>
		public Flowable EvaluateOperandsH(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(EmptyRecord.m1970).apply(((Sexp)Placeholder.z12249).cross(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Compound.consFunc), ((Sexp)Placeholder.z13167).cross(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Compound.consFunc), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Compound.nil))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null), globals);
		}
		
		/// <summary>
		/// Picks among EvaluateOperandsE to H in apply; values outside 0 to 3 match no case.
		/// </summary>
		private int closureid = 0;
		
		/// <summary>
		/// Stores cid and hands env to ClosureAtom, which supplies the env that apply adjoins to.
		/// </summary>
		public SecondPairClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals):base(env)
		{
			this.closureid = cid;
		}
		
		/// <summary>
		/// Same dispatch and fallback as FirstPairClosure.apply, routed to EvaluateOperandsE
		/// through H.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Flowable rv = null;
			Flowable _aux = null;
			switch (this.closureid)
			{
				
				// Id 3 runs EvaluateOperandsE, but only when args is the Compound.nil instance
				// itself.
				case 3:  
					if ((object) args == (object) Compound.nil)
					{
						_aux = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
						rv = EvaluateOperandsE(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) _aux.getHead())), globals);
					}
					else
						_aux = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					break;
				
				// Id 2 runs EvaluateOperandsF.
				case 2:  
					if ((object) args == (object) Compound.nil)
					{
						_aux = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
						rv = EvaluateOperandsF(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) _aux.getHead())), globals);
					}
					else
						_aux = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					break;
				
				// Id 1 runs EvaluateOperandsG.
				case 1:  
					if ((object) args == (object) Compound.nil)
					{
						_aux = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
						rv = EvaluateOperandsG(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) _aux.getHead())), globals);
					}
					else
						_aux = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					break;
				
				// Id 0 runs EvaluateOperandsH.
				case 0:  
					if ((object) args == (object) Compound.nil)
					{
						_aux = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
						rv = EvaluateOperandsH(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) _aux.getHead())), globals);
					}
					else
						_aux = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					break;
				}
			// Reached with the sentinel only for non-empty args; exp then decides the outcome.
			if ((object)_aux == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				// Identity match on EmptyRecord.m5848 gives the empty stream.
				if ((object) exp == (object) EmptyRecord.m5848)
				{
					rv = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
					
				else if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
				{
					// A SymbolAtom exp is passed back as the result.
					rv = exp;
				}
					
				else
				{
					// Every other exp, including null, raises UnknownErrorException.
					throw new UnknownErrorException((exp == null)?"Out of the language":exp.ToString());
				}
			}
			// The result is null when closureid matched no case.
			return rv;
		}
	}
	

	/// <summary>
	/// This class is used to represent the
	/// lambda constructs.
	/// </summary>
	public class ThirdPairClosure : ClosureAtom
	{
		/// <summary>
		/// Body for id 3 in this class, with Placeholder.z13163 as the second list item.
		/// </summary>
		public Flowable EvaluateOperandsI(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(EmptyRecord.m1970).apply(((Sexp)Placeholder.z12249).cross(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Compound.consFunc), ((Sexp)Placeholder.z13163).cross(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Compound.consFunc), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Compound.nil))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null), globals);
		}
		
		/// <summary>
		/// Body for id 2, with Placeholder.z13157 as the second list item.
		/// </summary>
		public Flowable EvaluateOperandsJ(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(EmptyRecord.m1970).apply(((Sexp)Placeholder.z12249).cross(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Compound.consFunc), ((Sexp)Placeholder.z13157).cross(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Compound.consFunc), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Compound.nil))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null), globals);
		}
		
		/// <summary>
		/// Body for id 1, with Placeholder.z13153 as the second list item.
		/// </summary>
		public Flowable EvaluateOperandsK(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(EmptyRecord.m1970).apply(((Sexp)Placeholder.z12249).cross(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Compound.consFunc), ((Sexp)Placeholder.z13153).cross(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Compound.consFunc), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Compound.nil))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null), globals);
		}
		
		/// <summary>
		/// Body for id 0, with Placeholder.z13149 as the second list item.
		/// </summary>
		public Flowable EvaluateOperandsL(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(EmptyRecord.m1970).apply(((Sexp)Placeholder.z12249).cross(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Compound.consFunc), ((Sexp)Placeholder.z13149).cross(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Compound.consFunc), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Compound.nil))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null), globals);
		}
		
		/// <summary>
		/// Chooses among EvaluateOperandsI to L; set once by the constructor.
		/// </summary>
		private int closureid = 0;
		
		/// <summary>
		/// env is kept by the base class, and apply extends it with a frame on each matching call.
		/// </summary>
		public ThirdPairClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals):base(env)
		{
			this.closureid = cid;
		}
		
		/// <summary>
		/// Same dispatch and fallback as the classes above, routed to EvaluateOperandsI through L.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Flowable rv = null;
			Flowable _aux = null;
			switch (this.closureid)
			{
				
				// Id 3 runs EvaluateOperandsI when args is the Compound.nil instance.
				case 3:  
					if ((object) args == (object) Compound.nil)
					{
						_aux = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
						rv = EvaluateOperandsI(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) _aux.getHead())), globals);
					}
					else
						_aux = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					break;
				
				// Id 2 runs EvaluateOperandsJ.
				case 2:  
					if ((object) args == (object) Compound.nil)
					{
						_aux = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
						rv = EvaluateOperandsJ(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) _aux.getHead())), globals);
					}
					else
						_aux = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					break;
				
				// Id 1 runs EvaluateOperandsK.
				case 1:  
					if ((object) args == (object) Compound.nil)
					{
						_aux = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
						rv = EvaluateOperandsK(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) _aux.getHead())), globals);
					}
					else
						_aux = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					break;
				
				// Id 0 runs EvaluateOperandsL.
				case 0:  
					if ((object) args == (object) Compound.nil)
					{
						_aux = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
						rv = EvaluateOperandsL(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) _aux.getHead())), globals);
					}
					else
						_aux = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					break;
				}
			// Only non-empty args reach the exp check.
			if ((object)_aux == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				if ((object) exp == (object) EmptyRecord.m5848)
				{
					// exp identical to EmptyRecord.m5848 yields the empty stream.
					rv = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
					
				else if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
				{
					// A symbol exp is returned as is.
					rv = exp;
				}
					
				else
				{
					// Other exp values throw, with a fixed message when exp is null.
					throw new UnknownErrorException((exp == null)?"Out of the language":exp.ToString());
				}
			}
			// Null when closureid matched no case.
			return rv;
		}
	}
	

	/// <summary>
	/// This class is used to represent the
	/// lambda constructs.
	/// </summary>
	public class FourthPairClosure : ClosureAtom
	{
		/// <summary>
		/// Body for id 3 in this class, with Placeholder.z13145 as the second list item.
		/// </summary>
		public Flowable EvaluateOperandsM(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(EmptyRecord.m1970).apply(((Sexp)Placeholder.z12249).cross(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Compound.consFunc), ((Sexp)Placeholder.z13145).cross(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Compound.consFunc), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Compound.nil))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null), globals);
		}
		
		/// <summary>
		/// Body for id 2, with Placeholder.z13139 as the second list item.
		/// </summary>
		public Flowable EvaluateOperandsN(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(EmptyRecord.m1970).apply(((Sexp)Placeholder.z12249).cross(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Compound.consFunc), ((Sexp)Placeholder.z13139).cross(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Compound.consFunc), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Compound.nil))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null), globals);
		}
		
		/// <summary>
		/// Body for id 1, with Placeholder.z13135 as the second list item.
		/// </summary>
		public Flowable EvaluateOperandsO(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(EmptyRecord.m1970).apply(((Sexp)Placeholder.z12249).cross(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Compound.consFunc), ((Sexp)Placeholder.z13135).cross(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Compound.consFunc), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Compound.nil))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null), globals);
		}
		
		/// <summary>
		/// Body for id 0, with Placeholder.z13131 as the second list item.
		/// </summary>
		public Flowable EvaluateOperandsP(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(EmptyRecord.m1970).apply(((Sexp)Placeholder.z12249).cross(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Compound.consFunc), ((Sexp)Placeholder.z13131).cross(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Compound.consFunc), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Compound.nil))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null), globals);
		}
		
		/// <summary>
		/// Chooses among EvaluateOperandsM to P in apply.
		/// </summary>
		private int closureid = 0;
		
		/// <summary>
		/// cid picks the body, and env is held by ClosureAtom for apply to extend.
		/// </summary>
		public FourthPairClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals):base(env)
		{
			this.closureid = cid;
		}
		
		/// <summary>
		/// Same dispatch and fallback as the classes above, routed to EvaluateOperandsM through P.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Flowable rv = null;
			Flowable _aux = null;
			switch (this.closureid)
			{
				
				// Id 3 runs EvaluateOperandsM when args is the Compound.nil instance.
				case 3:  
					if ((object) args == (object) Compound.nil)
					{
						_aux = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
						rv = EvaluateOperandsM(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) _aux.getHead())), globals);
					}
					else
						_aux = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					break;
				
				// Id 2 runs EvaluateOperandsN.
				case 2:  
					if ((object) args == (object) Compound.nil)
					{
						_aux = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
						rv = EvaluateOperandsN(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) _aux.getHead())), globals);
					}
					else
						_aux = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					break;
				
				// Id 1 runs EvaluateOperandsO.
				case 1:  
					if ((object) args == (object) Compound.nil)
					{
						_aux = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
						rv = EvaluateOperandsO(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) _aux.getHead())), globals);
					}
					else
						_aux = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					break;
				
				// Id 0 runs EvaluateOperandsP.
				case 0:  
					if ((object) args == (object) Compound.nil)
					{
						_aux = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
						rv = EvaluateOperandsP(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) _aux.getHead())), globals);
					}
					else
						_aux = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					break;
				}
			// The exp check runs only after a case saw non-empty args.
			if ((object)_aux == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				if ((object) exp == (object) EmptyRecord.m5848)
				{
					// Identity with EmptyRecord.m5848 gives the empty stream.
					rv = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
					
				else if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
				{
					// A SymbolAtom exp becomes the result.
					rv = exp;
				}
					
				else
				{
					// Any other exp throws UnknownErrorException, using the fixed message when exp
					// is null.
					throw new UnknownErrorException((exp == null)?"Out of the language":exp.ToString());
				}
			}
			// The result is null when closureid matched no case.
			return rv;
		}
	}
}
