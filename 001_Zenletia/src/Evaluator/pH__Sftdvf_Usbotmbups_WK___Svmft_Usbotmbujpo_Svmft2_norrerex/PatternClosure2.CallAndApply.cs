/*
 * Dispatches the entry points and continuations of a pattern-matching closure that runs a matcher
 * over an argument list and hands the resulting frames to a builder. apply picks a matcher/builder
 * pair by closureid. When the matcher's stream is non-empty, apply either takes the first frame
 * and calls the builder at once, or flatmaps the whole stream through a GenericInternalFunction
 * carrying a label. call receives such a label, a captured state array and an argument, casts the
 * state entries back to their types and invokes the method bound to that label. Labels 9, 20, 34
 * and 46 are the ones apply hands out; each adjoins a frame to the closure's env before running
 * its builder.
 */
using System;
namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_Usbotmbujpo_Svmft2_norrerex
{
	using TranslatorSymbols = Zenletia.Evaluator.TranslationRules.TranslatorSymbols;
	public partial class PatternClosure2:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// The label picks both the target method and the expected layout of state. If a label is
		/// paired with a state array of the wrong length or types, the failure surfaces as an
		/// IndexOutOfRangeException or InvalidCastException at the cast. Some labels read arg,
		/// either cast directly to a Frame or, for the adjoining labels, through getHead.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, System.Object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable retValue = null;
			// The switch only routes and catches nothing, so an exception thrown by a target
			// method reaches call's caller unchanged.
			switch (label)
			{
				// Three-entry layout, shared by labels such as 0, 2, 7, 10 and 16: state holds a
				// Compound, an Environment and a Globals, and the Frame comes from arg. arg must
				// therefore be a Frame at runtime or the cast throws.
				case 0:  retValue = z140195((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]); break;
				// Five-entry layout, shared by labels such as 1, 3, 4, 8 and 11: state holds
				// Compound, Compound, Frame, Environment and Globals, and arg is ignored. The
				// first Compound is passed as its cdr, so a stored list (a b c) reaches the target
				// as (b c).
				case 1:  retValue = m40194(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[3], (Zenletia.Kablok.Runtime.evaluator.Globals) state[4]); break;
				case 2:  retValue = z140193((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]); break;
				case 3:  retValue = m40192(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[3], (Zenletia.Kablok.Runtime.evaluator.Globals) state[4]); break;
				case 4:  retValue = MatchDimSegment(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[3], (Zenletia.Kablok.Runtime.evaluator.Globals) state[4]); break;
				// Four-entry layout, shared by labels 5, 15, 26, 28 and 40: a plain Sexp, a Frame,
				// an Environment and a Globals all come from state, and arg is not read.
				case 5:  retValue = MatchBlankLineAlternative((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]); break;
				// Labels 6, 17, 29, 31 and 43 keep two Compounds in state[0] and state[1] and take
				// the Frame from arg. They read the Environment and Globals from state[2] and
				// state[3].
				case 6:  retValue = MatchBlankSegment((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]); break;
				case 7:  retValue = MatchBlankRest((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]); break;
				case 8:  retValue = MatchS1Segment(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[3], (Zenletia.Kablok.Runtime.evaluator.Globals) state[4]); break;
				// Adjoining layout, also used by labels 20, 34 and 46: state carries only Globals,
				// and arg's head is cast to a Frame and adjoined to this closure's env. The new
				// environment is written to the static InternalFunction.addjoinresult before it is
				// passed on, so that field holds whatever environment the last of these labels
				// produced.
				case 9:  Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult=env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg.getHead()); retValue = z140187(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals) state[0]); break;
				case 10:  retValue = MatchS3Rest((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]); break;
				case 11:  retValue = MatchCode1Segment(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[3], (Zenletia.Kablok.Runtime.evaluator.Globals) state[4]); break;
				case 12:  retValue = MatchEmbeddedCommentsRest((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]); break;
				case 13:  retValue = MatchHeadSequenceFrame(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[3], (Zenletia.Kablok.Runtime.evaluator.Globals) state[4]); break;
				case 14:  retValue = MatchTemplateSequence(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[3], (Zenletia.Kablok.Runtime.evaluator.Globals) state[4]); break;
				case 15:  retValue = MatchSegmentSource((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]); break;
				case 16:  retValue = BindLeadingSegment((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]); break;
				case 17:  retValue = MatchSegmentFrameSequence((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]); break;
				case 18:  retValue = MatchSegmentFrame((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]); break;
				case 19:  retValue = MatchSegmentSequence(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[3], (Zenletia.Kablok.Runtime.evaluator.Globals) state[4]); break;
				case 20:  Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult=env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg.getHead()); retValue = BuildReplacement(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals) state[0]); break;
				case 21:  retValue = MatchNamedRest((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]); break;
				case 22:  retValue = MatchListSegment(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[3], (Zenletia.Kablok.Runtime.evaluator.Globals) state[4]); break;
				case 23:  retValue = MatchListRest((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]); break;
				case 24:  retValue = MatchPairSegment(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[3], (Zenletia.Kablok.Runtime.evaluator.Globals) state[4]); break;
				case 25:  retValue = MatchSegmentOrRest(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[3], (Zenletia.Kablok.Runtime.evaluator.Globals) state[4]); break;
				case 26:  retValue = MatchFirstAlternative((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]); break;
				case 27:  retValue = ExpandTemplateSegments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[3], (Zenletia.Kablok.Runtime.evaluator.Globals) state[4]); break;
				case 28:  retValue = ExpandSexpWithPattern((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]); break;
				case 29:  retValue = ExpandCompoundFrames((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]); break;
				case 30:  retValue = ExpandCompoundSequence((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]); break;
				case 31:  retValue = ExpandSequenceWithFrames((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]); break;
				case 32:  retValue = ExpandBodyPatterns((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]); break;
				case 33:  retValue = ExpandBodyBindings(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[3], (Zenletia.Kablok.Runtime.evaluator.Globals) state[4]); break;
				case 34:  Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult=env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg.getHead()); retValue = ExpandTemplate(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals) state[0]); break;
				case 35:  retValue = BindSegmentFromStart((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]); break;
				case 36:  retValue = ExpandSegmentsFrom(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[3], (Zenletia.Kablok.Runtime.evaluator.Globals) state[4]); break;
				case 37:  retValue = StartTermSegment((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]); break;
				case 38:  retValue = MatchTermSegment(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[3], (Zenletia.Kablok.Runtime.evaluator.Globals) state[4]); break;
				case 39:  retValue = MatchSegmentBindings(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[3], (Zenletia.Kablok.Runtime.evaluator.Globals) state[4]); break;
				case 40:  retValue = CheckFunctorPattern((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]); break;
				case 41:  retValue = MatchRemainingElements(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[3], (Zenletia.Kablok.Runtime.evaluator.Globals) state[4]); break;
				case 42:  retValue = StartRemainingSegment((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]); break;
				case 43:  retValue = MatchSegmentItems((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]); break;
				case 44:  retValue = MatchSegmentStart((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]); break;
				case 45:  retValue = InterleaveArgumentMatches(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[3], (Zenletia.Kablok.Runtime.evaluator.Globals) state[4]); break;
				case 46:  Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult=env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg.getHead()); retValue = BuildAppendRule(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals) state[0]); break;
				// Any label without a case falls through here, so call returns null for it instead
				// of throwing.
				default:  break;

			}
			return retValue;
		}
		/// <summary>
		/// Chooses which matcher/builder pair apply runs. Only ids 0 through 3 have a case, so any
		/// other id leaves both temp and retValue null in apply.
		/// </summary>
		private int closureid = 0;
		/// <summary>
		/// The environment goes to the ClosureAtom base constructor, and cid is kept as closureid.
		/// The globals parameter is not stored here; apply receives its own globals on each call.
		/// </summary>
		public PatternClosure2(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals):base(env)
		{this.closureid = cid;}
		/// <summary>
		/// args is the list to match, and exp decides how matches are returned. CallXOperator asks
		/// for every match as a stream, and any other value asks for one eager result. When nothing
		/// matches, exp also decides between the empty stream, echoing a symbol, and an exception.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Set only by a switch branch or by the empty-stream check below, so a non-empty
			// stream under an unknown closureid cannot occur, and an unknown id returns null.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable retValue = null;
			// Holds the matcher's stream of frames. After the switch it is compared with
			// KStream.theEmptyStream to decide whether the no-match handling applies.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable temp = null;
			
			// Every case has the same shape: matcher, emptiness test, then an eager or lazy
			// builder. C# binds each else to the nearest if, so the flatmap branch runs only when
			// the stream is non-empty and exp equals CallXOperator.
			switch (closureid)
			{
				// Worked case: suppose EvaluateSingleArgument yields frames f1 and f2. If exp is
				// not CallXOperator, only f1 is adjoined to env and given to BuildAppendRule, and
				// f2 is never used. With CallXOperator, both frames go through flatmap to label
				// 46, whose case in call adjoins each frame's head and runs BuildAppendRule. The
				// state array holds only globals because that label reads nothing else.
				case 3:  temp = EvaluateSingleArgument(args, env, globals);if (temp != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)if (exp != TranslatorSymbols.CallXOperator) retValue = BuildAppendRule(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) temp.getHead()), globals);else {Zenletia.Kablok.Runtime.evaluator.streams.Flowable arg0 = temp;PatternClosure2 arg1 = this;int arg2 = 46;Object[] arg3 = new Object[]{globals};retValue = arg0.flatmap( new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(arg1, arg2, arg3));
}; break;
				// Closure 2 feeds MatchSingleArgument's frames to ExpandTemplate, with label 34 as
				// the lazy target. A fresh GenericInternalFunction and state array are built on
				// every lazy call, so no state is shared between calls.
				case 2:  temp = MatchSingleArgument(args, env, globals);if (temp != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)if (exp != TranslatorSymbols.CallXOperator) retValue = ExpandTemplate(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) temp.getHead()), globals);else {Zenletia.Kablok.Runtime.evaluator.streams.Flowable arg0 = temp;PatternClosure2 arg1 = this;int arg2 = 34;Object[] arg3 = new Object[]{globals};retValue = arg0.flatmap( new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(arg1, arg2, arg3));
}; break;
				// Closure 1 pairs MatchWholeExpression with BuildReplacement; the lazy path uses label 20.
				case 1:  temp = MatchWholeExpression(args, env, globals);if (temp != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)if (exp != TranslatorSymbols.CallXOperator) retValue = BuildReplacement(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) temp.getHead()), globals);else {Zenletia.Kablok.Runtime.evaluator.streams.Flowable arg0 = temp;PatternClosure2 arg1 = this;int arg2 = 20;Object[] arg3 = new Object[]{globals};retValue = arg0.flatmap( new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(arg1, arg2, arg3));
}; break;
				// Closure 0 pairs MatchArguments with z140187; the lazy path uses label 9.
				case 0:  temp = MatchArguments(args, env, globals);if (temp != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)if (exp != TranslatorSymbols.CallXOperator) retValue = z140187(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) temp.getHead()), globals);else {Zenletia.Kablok.Runtime.evaluator.streams.Flowable arg0 = temp;PatternClosure2 arg1 = this;int arg2 = 9;Object[] arg3 = new Object[]{globals};retValue = arg0.flatmap( new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(arg1, arg2, arg3));
}; break;
			
			}
			
			// Only acts when the matcher returned the empty stream; otherwise the switch's result
			// is kept. With CallXOperator the caller receives the empty stream, meaning no
			// matches. A SymbolAtom exp is returned as the result itself. Any other exp throws
			// UnknownErrorException carrying exp's text, or "Out of the language" when exp is
			// null.
			if (temp == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) if (exp == TranslatorSymbols.CallXOperator) retValue = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; else if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom) retValue = exp; else throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException(exp == null ? "Out of the language" : exp.ToString());
			return retValue;
		}
	}
}
