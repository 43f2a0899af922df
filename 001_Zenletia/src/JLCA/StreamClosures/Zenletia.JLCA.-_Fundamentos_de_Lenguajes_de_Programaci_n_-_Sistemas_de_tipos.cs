/*
 * Runs one of two rule bodies as a closure that returns lazy streams of results, chosen by the id
 * given to the constructor. Id 0 tests whether the head of the single argument is a segment
 * holding an argument-free m53574 term and, if so, records success. Id 1 runs a chain of goal
 * calls that can end by defining z153593 and m53594 and reporting m53594. Later steps are attached
 * with flatmap: ifinternalfunction steps come back through ifmethod by label, and
 * GenericInternalFunction and GenericPromise steps come back through call by label. The object
 * array given to each helper must match the casts in call for its label.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.exceptions;
namespace Zenletia.JLCA.StreamClosures
{
	/// <summary>
	/// Closure whose behaviour depends on closureid; env is the defining environment inherited from
	/// ClosureAtom and is extended with a one-binding frame before each rule body runs.
	/// </summary>
	public class RuleClosure5:ClosureAtom
	{
		
		/// <summary>
		/// Target of the ifinternalfunction steps built below, which are created with these label
		/// pairs: (4210, 4209), (4212, 4211), (4214, 4213), (4208, 4207) and (4206, 4205). In every
		/// pair the second label yields only a TRUE or FALSE constant, and the first label yields
		/// FALSE or does the real work. A label outside these cases returns null.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable ifmethod(int label, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable retvalue = null;
			switch (label)
			{
				
				case 4213: 
					retvalue = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
					break;
				
				case 4214: 
					retvalue = RunDefinition(env, globals);
					break;
				
				case 4211: 
					retvalue = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
					break;
				
				case 4212: 
					retvalue = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
					break;
				
				case 4209: 
					retvalue = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
					break;
				
				// Second goal of the chain in SolveGoals: applies m53600 again, this time to the
				// list (result of m53052 applied to nil, value of z152441).
				case 4210: 
					retvalue = env.lookupVariable(Zenletia.JLCA.StreamClosures.SymbolCatalog.m53600).apply(env.lookupVariable(Zenletia.JLCA.StreamClosures.SymbolCatalog.m53052).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(Zenletia.JLCA.StreamClosures.SymbolCatalog.z152441).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
					break;
				
				case 4207: 
					retvalue = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
					break;
				
				// Marks z153599 as TRUE once the m53594 stream from RunDefinition reaches this
				// step.
				case 4208: 
					retvalue = env.setVariable(Zenletia.JLCA.StreamClosures.SymbolCatalog.z153599, Zenletia.Kablok.Runtime.evaluator.Globals.TRUE);
					break;
				
				case 4205: 
					retvalue = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
					break;
				
				// Branch that records a successful head match found by CheckConditional.
				case 4206: 
					retvalue = RecordSuccess(env, globals);
					break;
				}
			return retvalue;
		}
		/// <summary>
		/// Succeeds only when exp is a list of exactly one element, and binds z152441 to that
		/// element in a new frame. Example: args (x) gives the frame {z152441 = x}, while nil or (x
		/// y) give the empty stream, which apply treats as "rule does not apply".
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame iframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// A non-nil exp whose cdr is nil is a one-element list.
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				iframe = iframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.StreamClosures.SymbolCatalog.z152441, exp.car));
				return iframe;
			}
			else
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Body of rule 1. It applies m53600 to the two-element list (m52456 applied to nil,
		/// z152441), then passes the result through three ifinternalfunction stages in order. The
		/// first stage may run the second m53600 goal (4210) or give FALSE, the second maps the
		/// outcome to the constant FALSE (4212) or TRUE (4211), and the third may run RunDefinition
		/// (4214) or give TRUE.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SolveGoals(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(Zenletia.JLCA.StreamClosures.SymbolCatalog.m53600).apply(env.lookupVariable(Zenletia.JLCA.StreamClosures.SymbolCatalog.m52456).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(Zenletia.JLCA.StreamClosures.SymbolCatalog.z152441).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).flatmap(new Zenletia.Kablok.Runtime.utils.ifinternalfunction(4210, 4209, this, env, globals)).flatmap(new Zenletia.Kablok.Runtime.utils.ifinternalfunction(4212, 4211, this, env, globals)).flatmap(new Zenletia.Kablok.Runtime.utils.ifinternalfunction(4214, 4213, this, env, globals));
		}
		/// <summary>
		/// The three forced steps must run in this order: the second reads z153593, defined by the
		/// first, and the third reads m53594, defined by the second. forceAllSolutions evaluates
		/// each stream eagerly, so the definitions happen before the returned stream is consumed.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunDefinition(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Defines z153593 as m52794 applied to the one-element list (z152801).
			env.defineVariable(Zenletia.JLCA.StreamClosures.SymbolCatalog.z153593, env.lookupVariable(Zenletia.JLCA.StreamClosures.SymbolCatalog.m52794).apply(env.lookupVariable(Zenletia.JLCA.StreamClosures.SymbolCatalog.z152801).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals)).forceAllSolutions();
			// Defines m53594 as z153523 applied to (z153593, m52794 of ServletTypeName). Each
			// result passes through call label 3 (ReduceIfFalse), which retries with
			// GenericServletName when the first lookup gives FALSE.
			env.defineVariable(Zenletia.JLCA.StreamClosures.SymbolCatalog.m53594, env.lookupVariable(Zenletia.JLCA.StreamClosures.SymbolCatalog.z153523).apply(env.lookupVariable(Zenletia.JLCA.StreamClosures.SymbolCatalog.z153593).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(Zenletia.JLCA.StreamClosures.SymbolCatalog.m52794).apply(Zenletia.JLCA.StreamClosures.RuntimeConstants.ServletTypeName.cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)(object)this, 3, new object[] { env, globals}))).forceAllSolutions();
			// Calls the function built by theexecuting from the compound (z153565) and m53566,
			// with m53594 as its only argument, and forces it so the call takes effect now.
			Zenletia.Kablok.Runtime.matcher.MUtils.theexecuting(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Zenletia.JLCA.StreamClosures.SymbolCatalog.z153565, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), env.lookupVariable(Zenletia.JLCA.StreamClosures.SymbolCatalog.m53566)).apply(env.lookupVariable(Zenletia.JLCA.StreamClosures.SymbolCatalog.m53594).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).forceAllSolutions();
			// The final stream is m53594 itself, sent through the pair (4208, 4207).
			return env.lookupVariable(Zenletia.JLCA.StreamClosures.SymbolCatalog.m53594).flatmap(new Zenletia.Kablok.Runtime.utils.ifinternalfunction(4208, 4207, this, env, globals));
		}
		/// <summary>
		/// Reached through call label 3 for each result of the ServletTypeName lookup. A symbolic
		/// result throws, because it cannot be tested as a constant. FALSE triggers the same
		/// z153523 lookup with GenericServletName, whose results pass through label 2
		/// (ReduceToBoolean). Any other value is returned unchanged. Example: a FALSE from the
		/// first lookup is replaced by the outcome of the second one.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReduceIfFalse(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (arg.symbolicP())
			{
				throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
			}
			// Compared by reference with the shared FALSE constant.
			if (arg == Globals.FALSE)
			{
				return env.lookupVariable(Zenletia.JLCA.StreamClosures.SymbolCatalog.z153523).apply(env.lookupVariable(Zenletia.JLCA.StreamClosures.SymbolCatalog.z153593).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(Zenletia.JLCA.StreamClosures.SymbolCatalog.m52794).apply(Zenletia.JLCA.StreamClosures.RuntimeConstants.GenericServletName.cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)(object)this, 2, new object[] { env, globals}));
			}
			else
			return arg;
		}
		/// <summary>
		/// Turns each result of the GenericServletName lookup into a constant: a symbolic value
		/// throws, and anything else is returned as is, FALSE included.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReduceToBoolean(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (arg.symbolicP())
			{
				throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
			}
			if (arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
			return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			else
			return arg;
		}
		/// <summary>
		/// Same one-element check and z152441 binding as BindSingleArgument, used by rule 0.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFirstArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame iframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				iframe = iframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.StreamClosures.SymbolCatalog.z152441, exp.car));
				return iframe;
			}
			else
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Body of rule 0: TryMatchHead gives TRUE or FALSE, and the pair (4206, 4205) turns that
		/// result either into RecordSuccess or into the constant TRUE.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckConditional(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return TryMatchHead(env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.ifinternalfunction(4206, 4205, this, env, globals));
		}
		/// <summary>
		/// Returns TRUE only when the head of the z152441 value is a SegmentAtom whose list
		/// contains a matching element, and FALSE in every other case. Only the first frame of the
		/// match is used, and the KeepFrame branch also returns FALSE.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable TryMatchHead(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Matching starts from the empty frame PairFrame.nil, so no outer bindings take part.
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp head = env.lookupVariable(Zenletia.JLCA.StreamClosures.SymbolCatalog.z152441).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame iframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if ((result = MatchSegmentAtom(head, iframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)result.getHead());
				return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
			}
			else
			{
				if ((result = KeepFrame(head, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)result.getHead());
					return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
				}
			}
			
			return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
		}
		/// <summary>
		/// Always succeeds by returning the frame it was given, unchanged.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable KeepFrame(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe;
		}
		/// <summary>
		/// Only a SegmentAtom can match; its segment list is searched with MatchSegment, and any
		/// other head gives the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentAtom(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)
			{
				return MatchSegment(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)exp).segmentValue(), cframe, env, globals);
			}
			else
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Starts the scan with both the cursor and the segment start at the head of the list.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return MatchSegmentElements(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Searches the list for an element that MatchListHead accepts. m52448 is bound to the
		/// prefix from iseg up to that element, and MatchListHead binds z152449 to the rest.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentElements(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// backup is the frame before m52448 is added; the resumed search starts from it, so
			// each later solution adds its own fresh prefix binding.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame backup = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable r2 = null;
			// The segment runs from iseg to exp, so it starts out empty; because the frame holds
			// this same object, setEnd below also changes the prefix the frame reports.
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom sa = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.StreamClosures.SymbolCatalog.m52448, sa));
			// Example with the list (a b c) where only b matches: at a the prefix is () and the
			// match fails, so the prefix grows to (a); at b the match succeeds, giving m52448 =
			// (a) and z152449 = (c).
			while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				if ((r2 = MatchListHead(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					// Returns this match first; other matches come lazily from a promise (call
					// label 1) that resumes after the matched element, and interleave merges the
					// two streams.
					return r2.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)(object)this, 1, new object[] { exp, iseg, backup, env, globals}));
				}
				sa.setEnd(exp = exp.cdr);
			}
			// After the loop exp is nil, so this returns the empty stream: no element matched.
			return MatchListHead(exp, cframe, env, globals);
		}
		/// <summary>
		/// Matches the first element of exp and then, through call label 0, binds the remaining
		/// elements with MatchRemainder. An empty list gives the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchListHead(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return MatchFunctorArguments(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)(object)this, 0, new object[] { exp.cdr, env, globals}));
			}
			else
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Binds the whole remaining list; exp is passed as both the start and the cursor.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRemainder(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return BindRemainderSegment(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Binds z152449 to the segment from exp to the end of the list, nil included, so the
		/// binding always succeeds and returns the extended frame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRemainderSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.StreamClosures.SymbolCatalog.z152449, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}
		/// <summary>
		/// The element matches only if WfeHelper returns a non-null compound for the functor m53574
		/// and that compound has no arguments after its first cell.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorArguments(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Zenletia.JLCA.StreamClosures.SymbolCatalog.m53574)) != null)
			{
				return MatchEndOfArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			}
			else
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Succeeds with the frame unchanged only when no arguments remain; any extra argument
		/// gives the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEndOfArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			return cframe;
			else
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Calls the theexecuting function with TRUE, forced at once, then sets z153567 to TRUE.
		/// The stream returned by setVariable is the result of this branch.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RecordSuccess(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.matcher.MUtils.theexecuting(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Zenletia.JLCA.StreamClosures.SymbolCatalog.z153565, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), env.lookupVariable(Zenletia.JLCA.StreamClosures.SymbolCatalog.m53566)).apply(Zenletia.Kablok.Runtime.evaluator.Globals.TRUE.cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).forceAllSolutions();
			return env.setVariable(Zenletia.JLCA.StreamClosures.SymbolCatalog.z153567, Zenletia.Kablok.Runtime.evaluator.Globals.TRUE);
		}
		/// <summary>
		/// Continuation target for GenericInternalFunction and GenericPromise. state holds the
		/// objects given when the step was created, and arg is the stream element being processed,
		/// which is unused by label 1. A label outside 0 to 3 returns null.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable retvalue = null;
			switch (label)
			{
				
				// arg is the frame produced by MatchFunctorArguments, and state holds (rest of
				// list, env, globals).
				case 0: 
					retvalue = MatchRemainder((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				
				// state holds (list at the matched element, segment start, backup frame, env,
				// globals); taking cdr resumes the scan just past the match.
				case 1: 
					retvalue = MatchSegmentElements(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[3], (Zenletia.Kablok.Runtime.evaluator.Globals) state[4]);
					break;
				
				// Labels 2 and 3 both take (env, globals) as state and the lookup result as arg.
				case 2: 
					retvalue = ReduceToBoolean(arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[0], (Zenletia.Kablok.Runtime.evaluator.Globals) state[1]);
					break;
				
				case 3: 
					retvalue = ReduceIfFalse(arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[0], (Zenletia.Kablok.Runtime.evaluator.Globals) state[1]);
					break;
				}
			return retvalue;
		}
		/// <summary>
		/// Picks the rule body in apply: 0 for CheckConditional, 1 for SolveGoals.
		/// </summary>
		private int closureid = 0;
		public RuleClosure5(int cid, Environment env, Globals globals):base(env)
		{
			closureid = cid;
		}
		/// <summary>
		/// Runs the selected rule on args. When args does not bind, exp decides the result: z152445
		/// gives the empty stream, any other SymbolAtom is returned as the result, and anything
		/// else, null included, throws an error whose message is exp's text or "Out of the
		/// language".
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable res = null;
			// For any other closureid, res stays null instead of the empty stream, so the fallback
			// below is skipped and null is returned.
			switch (closureid)
			{
				
				case 1: 
					res = BindSingleArgument(args, env, globals);
					// The rule body runs in env extended with the frame that binds z152441, so
					// z152441 resolves there.
					if (res != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					result = SolveGoals(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)res.getHead()), globals);
					break;
				
				case 0: 
					res = BindFirstArgument(args, env, globals);
					if (res != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					result = CheckConditional(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)res.getHead()), globals);
					break;
				}
			// Reached only when the argument did not bind; a rule body's own empty result does not
			// come here.
			if (res == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				// Reference comparison with the catalog symbol.
				if (exp == Zenletia.JLCA.StreamClosures.SymbolCatalog.z152445)
				result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				else
				if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
				result = exp;
				else
				throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException((exp == null)?"Out of the language":exp.ToString());
			}
			return result;
		}
	}
}
