/*
 * Four closure classes build callable objects that, when applied with no arguments, call whatever
 * is bound to EmptyRecord.TargetVariable. Each class stores an id from its constructor. Its apply
 * switches on that id, extends the closure's environment with the frame at the head of
 * PairFrame.nil, and passes that environment to one of four Expand methods. Each Expand method
 * applies the target to a two-element list: Placeholder.LeadArgument followed by a placeholder
 * specific to the class and id. A call with arguments instead falls through to a shared check of
 * exp that yields the empty stream, returns a symbol, or throws. PrimitiveInstaller exposes an
 * initialization hook.
 */
using System;
namespace Zenletia.JLCA.Closures2
{
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.exceptions;

	/// <summary>
	/// Pair variant: its Expand methods pair LeadArgument with PairArgument0 through PairArgument3.
	/// Besides what the base class holds, an instance keeps only closureid.
	/// </summary>
	public class PairConsClosure:ClosureAtom
	{
		/// <summary>
		/// Builds the list (LeadArgument PairArgument3) by crossing each placeholder with
		/// Compound.consFunc onto Compound.nil, innermost first. It then applies the value bound to
		/// TargetVariable in env to that list, with a null exp. Whatever that apply returns or
		/// throws passes straight back to the caller.
		/// </summary>
		public Flowable ExpandPair3(Environment env, Globals globals)
		{
			return env.lookupVariable(EmptyRecord.TargetVariable).apply( ((Sexp) Placeholder.LeadArgument).cross(Compound.consFunc, ((Sexp )Placeholder.PairArgument3).cross(Compound.consFunc, (Flowable )Compound.nil) ), (Flowable) null, globals);
		}
			
		/// <summary>
		/// Same as ExpandPair3 but with PairArgument2 as the second element; the four Expand
		/// methods differ only in that placeholder.
		/// </summary>
		public Flowable ExpandPair2(Environment env, Globals globals)
		{
			return env.lookupVariable(EmptyRecord.TargetVariable).apply( ((Sexp) Placeholder.LeadArgument).cross(Compound.consFunc, ((Sexp )Placeholder.PairArgument2).cross(Compound.consFunc, (Flowable )Compound.nil) ), (Flowable) null, globals);
		}
			
		public Flowable ExpandPair1(Environment env, Globals globals)
		{
			return env.lookupVariable(EmptyRecord.TargetVariable).apply( ((Sexp) Placeholder.LeadArgument).cross(Compound.consFunc, ((Sexp )Placeholder.PairArgument1).cross(Compound.consFunc, (Flowable )Compound.nil) ), (Flowable) null, globals);
		}
			
		public Flowable ExpandPair0(Environment env, Globals globals)
		{
			return env.lookupVariable(EmptyRecord.TargetVariable).apply( ((Sexp) Placeholder.LeadArgument).cross(Compound.consFunc, ((Sexp )Placeholder.PairArgument0).cross(Compound.consFunc, (Flowable )Compound.nil) ), (Flowable) null, globals);
		}

		/// <summary>
		/// Chooses the Expand method in apply: 0 to 3 select ExpandPair0 to ExpandPair3. Any other
		/// value matches no case, so apply returns null whatever the arguments.
		/// </summary>
		private int closureid = 0;

		/// <summary>
		/// Only cid is kept here; env goes to the base constructor, and apply later extends the
		/// closure's env.
		/// </summary>
		public PairConsClosure(int cid, Environment env, Globals globals):base(env)
		{
			closureid = cid;
		}

		/// <summary>
		/// The args list gates the work: Compound.nil triggers expansion, and anything else takes
		/// the fallback on exp. Example with closureid 2 and args nil: env is adjoined with
		/// PairFrame.nil's head frame and ExpandPair2 runs. With args non-nil and exp a SymbolAtom,
		/// that symbol comes back unchanged.
		/// </summary>
		public  override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable levelresult, expInner;
			levelresult = null;
			expInner = null;
			// Every case has the same shape. expInner doubles as a flag: it is set to
			// PairFrame.nil on expansion, or to KStream.theEmptyStream to request the fallback
			// below.
			switch(closureid)	{
				case 3:
					if ( args == Compound.nil )
					{
						expInner = PairFrame.nil;
						// The head of PairFrame.nil is cast to Frame, so that head must be a Frame
						// or the cast throws InvalidCastException before ExpandPair3 is reached.
						levelresult = ExpandPair3(env.adjoin((Frame) expInner.getHead()) , globals);
					}
					else
					{
						expInner = KStream.theEmptyStream;
					}
					break;
				case 2:
					if ( args == Compound.nil )
					{
						expInner = PairFrame.nil;
						levelresult = ExpandPair2(env.adjoin((Frame) expInner.getHead()) , globals);
					}
					else
					{
						expInner = KStream.theEmptyStream;
					}
					break;
				case 1:
					if ( args == Compound.nil )
					{
						expInner = PairFrame.nil;
						levelresult = ExpandPair1(env.adjoin((Frame) expInner.getHead()) , globals);
					}
					else
					{
						expInner = KStream.theEmptyStream;
					}
					break;
				case 0:
					if ( args == Compound.nil )
					{
						expInner = PairFrame.nil;
						levelresult = ExpandPair0(env.adjoin((Frame) expInner.getHead()) , globals);
					}
					else
					{
						expInner = KStream.theEmptyStream;
					}
					break;
			}
			// Reached only when args is non-empty. Nothing is evaluated here: the result depends
			// only on exp.
			if ( expInner == KStream.theEmptyStream )
			{
				// The stream end marker maps to the empty stream, which leaves through the final
				// return.
				if (exp == EmptyRecord.StreamEndMarker)
					levelresult = KStream.theEmptyStream;
				else
				{
					// A symbol is passed back as is and ends apply early. Any other value,
					// including null, raises UnknownErrorException. Its message is exp's text, or
					// "Out of the language" when exp is null.
					if (exp is SymbolAtom)
						return exp;
					else
						throw new UnknownErrorException((exp == null ? "Out of the language" : exp.ToString()));
				}
			}
			// Holds the Expand result, the empty stream, or null if closureid matched no case.
			return levelresult;
		}

	}
	/// <summary>
	/// Frame variant of the same design, pairing LeadArgument with FrameArgument0 through
	/// FrameArgument3. Its gating on args and its fallback on exp match PairConsClosure exactly.
	/// </summary>
	public class FrameConsClosure:ClosureAtom
	{
		/// <summary>
		/// Applies the TargetVariable binding to (LeadArgument FrameArgument3), built as two conses
		/// onto Compound.nil.
		/// </summary>
		public Flowable ExpandFrame3(Environment env, Globals globals)
		{
			return env.lookupVariable(EmptyRecord.TargetVariable).apply( ((Sexp) Placeholder.LeadArgument).cross(Compound.consFunc, ((Sexp )Placeholder.FrameArgument3).cross(Compound.consFunc, (Flowable )Compound.nil) ), (Flowable) null, globals);
		}
			
		public Flowable ExpandFrame2(Environment env, Globals globals)
		{
			return env.lookupVariable(EmptyRecord.TargetVariable).apply( ((Sexp) Placeholder.LeadArgument).cross(Compound.consFunc, ((Sexp )Placeholder.FrameArgument2).cross(Compound.consFunc, (Flowable )Compound.nil) ), (Flowable) null, globals);
		}
			
		public Flowable ExpandFrame1(Environment env, Globals globals)
		{
			return env.lookupVariable(EmptyRecord.TargetVariable).apply( ((Sexp) Placeholder.LeadArgument).cross(Compound.consFunc, ((Sexp )Placeholder.FrameArgument1).cross(Compound.consFunc, (Flowable )Compound.nil) ), (Flowable) null, globals);
		}
			
		public Flowable ExpandFrame0(Environment env, Globals globals)
		{
			return env.lookupVariable(EmptyRecord.TargetVariable).apply( ((Sexp) Placeholder.LeadArgument).cross(Compound.consFunc, ((Sexp )Placeholder.FrameArgument0).cross(Compound.consFunc, (Flowable )Compound.nil) ), (Flowable) null, globals);
		}

		/// <summary>
		/// Values 0 to 3 select ExpandFrame0 to ExpandFrame3; other values make apply return null.
		/// </summary>
		private int closureid = 0;

		public FrameConsClosure(int cid, Environment env, Globals globals):base(env)
		{
			closureid = cid;
		}

		public  override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable levelresult, expInner;
			levelresult = null;
			expInner = null;
			switch(closureid)	{
				case 3:
					if ( args == Compound.nil )
					{
						expInner = PairFrame.nil;
						// As in the pair variant, ExpandFrame3 receives env adjoined with
						// PairFrame.nil's head. args is nil on this path and contributes nothing
						// to the frame.
						levelresult = ExpandFrame3(env.adjoin((Frame) expInner.getHead()) , globals);
					}
					else
					{
						expInner = KStream.theEmptyStream;
					}
					break;
				case 2:
					if ( args == Compound.nil )
					{
						expInner = PairFrame.nil;
						levelresult = ExpandFrame2(env.adjoin((Frame) expInner.getHead()) , globals);
					}
					else
					{
						expInner = KStream.theEmptyStream;
					}
					break;
				case 1:
					if ( args == Compound.nil )
					{
						expInner = PairFrame.nil;
						levelresult = ExpandFrame1(env.adjoin((Frame) expInner.getHead()) , globals);
					}
					else
					{
						expInner = KStream.theEmptyStream;
					}
					break;
				case 0:
					if ( args == Compound.nil )
					{
						expInner = PairFrame.nil;
						levelresult = ExpandFrame0(env.adjoin((Frame) expInner.getHead()) , globals);
					}
					else
					{
						expInner = KStream.theEmptyStream;
					}
					break;
			}
			// Fallback for non-empty args: the stream end marker gives the empty stream, a symbol
			// is returned, and anything else throws.
			if ( expInner == KStream.theEmptyStream )
			{
				if (exp == EmptyRecord.StreamEndMarker)
					levelresult = KStream.theEmptyStream;
				else
				{
					if (exp is SymbolAtom)
						return exp;
					else
						throw new UnknownErrorException((exp == null ? "Out of the language" : exp.ToString()));
				}
			}
			return levelresult;
		}

	}
	/// <summary>
	/// Stream variant, using StreamArgument0 through StreamArgument3 as the second list element.
	/// </summary>
	public class StreamConsClosure:ClosureAtom
	{
		/// <summary>
		/// The result is whatever the TargetVariable binding returns for (LeadArgument
		/// StreamArgument3) with a null exp.
		/// </summary>
		public Flowable ExpandStream3(Environment env, Globals globals)
		{
			return env.lookupVariable(EmptyRecord.TargetVariable).apply( ((Sexp) Placeholder.LeadArgument).cross(Compound.consFunc, ((Sexp )Placeholder.StreamArgument3).cross(Compound.consFunc, (Flowable )Compound.nil) ), (Flowable) null, globals);
		}
			
		public Flowable ExpandStream2(Environment env, Globals globals)
		{
			return env.lookupVariable(EmptyRecord.TargetVariable).apply( ((Sexp) Placeholder.LeadArgument).cross(Compound.consFunc, ((Sexp )Placeholder.StreamArgument2).cross(Compound.consFunc, (Flowable )Compound.nil) ), (Flowable) null, globals);
		}
			
		public Flowable ExpandStream1(Environment env, Globals globals)
		{
			return env.lookupVariable(EmptyRecord.TargetVariable).apply( ((Sexp) Placeholder.LeadArgument).cross(Compound.consFunc, ((Sexp )Placeholder.StreamArgument1).cross(Compound.consFunc, (Flowable )Compound.nil) ), (Flowable) null, globals);
		}
			
		public Flowable ExpandStream0(Environment env, Globals globals)
		{
			return env.lookupVariable(EmptyRecord.TargetVariable).apply( ((Sexp) Placeholder.LeadArgument).cross(Compound.consFunc, ((Sexp )Placeholder.StreamArgument0).cross(Compound.consFunc, (Flowable )Compound.nil) ), (Flowable) null, globals);
		}

		/// <summary>
		/// Values 0 to 3 map to ExpandStream0 to ExpandStream3; other values make apply return
		/// null.
		/// </summary>
		private int closureid = 0;

		public StreamConsClosure(int cid, Environment env, Globals globals):base(env)
		{
			closureid = cid;
		}

		public  override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable levelresult, expInner;
			levelresult = null;
			expInner = null;
			switch(closureid)	{
				case 3:
					// Only a call with no arguments expands; for example, closureid 3 with args
					// nil ends in ExpandStream3.
					if ( args == Compound.nil )
					{
						expInner = PairFrame.nil;
						levelresult = ExpandStream3(env.adjoin((Frame) expInner.getHead()) , globals);
					}
					else
					{
						expInner = KStream.theEmptyStream;
					}
					break;
				case 2:
					if ( args == Compound.nil )
					{
						expInner = PairFrame.nil;
						levelresult = ExpandStream2(env.adjoin((Frame) expInner.getHead()) , globals);
					}
					else
					{
						expInner = KStream.theEmptyStream;
					}
					break;
				case 1:
					if ( args == Compound.nil )
					{
						expInner = PairFrame.nil;
						levelresult = ExpandStream1(env.adjoin((Frame) expInner.getHead()) , globals);
					}
					else
					{
						expInner = KStream.theEmptyStream;
					}
					break;
				case 0:
					if ( args == Compound.nil )
					{
						expInner = PairFrame.nil;
						levelresult = ExpandStream0(env.adjoin((Frame) expInner.getHead()) , globals);
					}
					else
					{
						expInner = KStream.theEmptyStream;
					}
					break;
			}
			// Same fallback on exp as the other variants.
			if ( expInner == KStream.theEmptyStream )
			{
				if (exp == EmptyRecord.StreamEndMarker)
					levelresult = KStream.theEmptyStream;
				else
				{
					if (exp is SymbolAtom)
						return exp;
					else
						throw new UnknownErrorException((exp == null ? "Out of the language" : exp.ToString()));
				}
			}
			return levelresult;
		}

	}
	/// <summary>
	/// List variant, pairing LeadArgument with ListArgument0 through ListArgument3.
	/// </summary>
	public class ListConsClosure:ClosureAtom
	{
		/// <summary>
		/// Builds (LeadArgument ListArgument3) and applies to it the TargetVariable binding found
		/// in env.
		/// </summary>
		public Flowable ExpandList3(Environment env, Globals globals)
		{
			return env.lookupVariable(EmptyRecord.TargetVariable).apply( ((Sexp) Placeholder.LeadArgument).cross(Compound.consFunc, ((Sexp )Placeholder.ListArgument3).cross(Compound.consFunc, (Flowable )Compound.nil) ), (Flowable) null, globals);
		}
			
		public Flowable ExpandList2(Environment env, Globals globals)
		{
			return env.lookupVariable(EmptyRecord.TargetVariable).apply( ((Sexp) Placeholder.LeadArgument).cross(Compound.consFunc, ((Sexp )Placeholder.ListArgument2).cross(Compound.consFunc, (Flowable )Compound.nil) ), (Flowable) null, globals);
		}
			
		public Flowable ExpandList1(Environment env, Globals globals)
		{
			return env.lookupVariable(EmptyRecord.TargetVariable).apply( ((Sexp) Placeholder.LeadArgument).cross(Compound.consFunc, ((Sexp )Placeholder.ListArgument1).cross(Compound.consFunc, (Flowable )Compound.nil) ), (Flowable) null, globals);
		}
			
		public Flowable ExpandList0(Environment env, Globals globals)
		{
			return env.lookupVariable(EmptyRecord.TargetVariable).apply( ((Sexp) Placeholder.LeadArgument).cross(Compound.consFunc, ((Sexp )Placeholder.ListArgument0).cross(Compound.consFunc, (Flowable )Compound.nil) ), (Flowable) null, globals);
		}

		/// <summary>
		/// Values 0 to 3 choose ExpandList0 to ExpandList3; any other id makes apply return null.
		/// </summary>
		private int closureid = 0;

		public ListConsClosure(int cid, Environment env, Globals globals):base(env)
		{
			closureid = cid;
		}

		public  override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable levelresult, expInner;
			levelresult = null;
			expInner = null;
			switch(closureid)	{
				case 3:
					if ( args == Compound.nil )
					{
						expInner = PairFrame.nil;
						levelresult = ExpandList3(env.adjoin((Frame) expInner.getHead()) , globals);
					}
					else
					{
						expInner = KStream.theEmptyStream;
					}
					break;
				case 2:
					if ( args == Compound.nil )
					{
						expInner = PairFrame.nil;
						levelresult = ExpandList2(env.adjoin((Frame) expInner.getHead()) , globals);
					}
					else
					{
						expInner = KStream.theEmptyStream;
					}
					break;
				case 1:
					if ( args == Compound.nil )
					{
						expInner = PairFrame.nil;
						levelresult = ExpandList1(env.adjoin((Frame) expInner.getHead()) , globals);
					}
					else
					{
						expInner = KStream.theEmptyStream;
					}
					break;
				case 0:
					if ( args == Compound.nil )
					{
						expInner = PairFrame.nil;
						levelresult = ExpandList0(env.adjoin((Frame) expInner.getHead()) , globals);
					}
					else
					{
						expInner = KStream.theEmptyStream;
					}
					break;
			}
			// Example: with args non-nil and exp null, exp is neither the end marker nor a symbol,
			// so UnknownErrorException is thrown with the message "Out of the language".
			if ( expInner == KStream.theEmptyStream )
			{
				if (exp == EmptyRecord.StreamEndMarker)
					levelresult = KStream.theEmptyStream;
				else
				{
					if (exp is SymbolAtom)
						return exp;
					else
						throw new UnknownErrorException((exp == null ? "Out of the language" : exp.ToString()));
				}
			}
			// Null only when closureid matched no case.
			return levelresult;
		}

	}
    /// <summary>
    /// initializeprimitives has an empty body, so a call adds no bindings and leaves env as it was.
    /// </summary>
    public class PrimitiveInstaller
    {
        /// <summary>
        /// Here is where the primitives are going to be defined.
        /// </summary>
        /// <param name="env">
        /// The environment of the primitives
        /// </param>
        public static void initializeprimitives(Environment env)
        {

        }
    }
}
