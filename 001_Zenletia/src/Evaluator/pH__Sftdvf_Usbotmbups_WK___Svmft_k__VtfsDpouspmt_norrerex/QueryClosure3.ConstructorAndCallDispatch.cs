/*
 * Runs one stage of a pattern query over a list expression and yields a lazy stream of binding
 * frames. The first element is bound as the property name and must satisfy the predicate found
 * under StringPredicateSymbol. The next two elements are bound as type and args. The rest is then
 * scanned for a two-element tail, which supplies the get and set entries, while everything before
 * that tail is captured as the imps segment. Later stages come back through call, which maps an
 * integer label and a captured state array onto the method that continues the work.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.utils;
namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_k__VtfsDpouspmt_norrerex {
	using SymbolAtoms = Zenletia.Evaluator.UserControlRules.SymbolAtoms;
	public partial class QueryClosure3:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
		/// <summary>
		/// Identifier supplied by the constructor; no shown method reads it.
		/// </summary>
		private int closureid = 0;
		/// <summary>
		/// The environment goes to the ClosureAtom base, and call later uses it through the
		/// inherited env member.
		/// </summary>
		public QueryClosure3(int cid, Environment env, Globals globals): base(env) {
			closureid = cid;
		}
		/// <summary>
		/// An empty expression yields the empty stream. Otherwise the head is bound and filtered,
		/// and each surviving frame continues through call label 2 with the tail.
		/// </summary>
		public Flowable EvaluateCombination(Compound exp, Frame cframe, Environment env, Globals globals) {
			if(exp != Compound.nil) {
				// The state array {exp.cdr, env, globals} matches what label 2 unpacks, and the
				// frame arrives as the flatmap argument.
				return FilterMatches(BindPattern(exp.car, cframe, env, globals), env, globals).flatmap(new GenericInternalFunction(this, 2, new object[] {exp.cdr, env, globals}));
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// The first two elements are bound to PropertyTypeSymbol and PropertyArgsSymbol. If either
		/// is missing, there is no match and the empty stream comes back.
		/// </summary>
		public Flowable ExtendAndEvaluate(Compound exp, Frame cframe, Environment env, Globals globals) {
			if(exp != Compound.nil) {
				cframe = cframe.addBinding(new Binding(SymbolAtoms.PropertyTypeSymbol, exp.car));
				exp = exp.cdr;
			}
			else
				return KStream.theEmptyStream;
			if(exp != Compound.nil) {
				cframe = cframe.addBinding(new Binding(SymbolAtoms.PropertyArgsSymbol, exp.car));
				exp = exp.cdr;
			}
			else
				return KStream.theEmptyStream;
			// The remainder is passed as both the scan position and the segment start, so the imps
			// segment begins empty at that point.
			return EvaluateSequence(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Scans for a tail that MatchPair accepts, with the imps segment running from iseg up to
		/// the current position. For the remainder (a b c d), tails of length 4 and 3 fail. At (c
		/// d), get=c and set=d are bound and imps spans (a b).
		/// </summary>
		public Flowable EvaluateSequence(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			// local
			Frame startframe	= cframe;
			Flowable result		= null;
			// The same SegmentAtom object is bound into the frame and then moved by setEnd. The
			// bound value therefore follows the scan without creating a new frame on each step.
			SegmentAtom segment	= new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(SymbolAtoms.PropertyImpsSymbol, segment));
			while(exp != Compound.nil) {
				if((result = MatchPair(exp, cframe, env, globals)) != KStream.theEmptyStream) {
					// The first match is returned at once. The promise (label 1) resumes the scan
					// one element further, from startframe, so later alternatives are produced
					// lazily and interleaved.
					return result.interleave(new GenericPromise(this, 1, new object[] {exp, iseg, startframe, env, globals}));
				}
				exp = exp.cdr;
				// Advancing the end marker after stepping past exp adds the skipped element to the
				// imps segment.
				segment.setEnd(exp);
			}
			// When no earlier tail matched, one last attempt is made on the empty tail.
			return MatchPair(exp, cframe, env, globals);
		}
		/// <summary>
		/// Matches only a list of exactly two elements. It binds the first as get and the second as
		/// set, and any other length yields the empty stream.
		/// </summary>
		public Flowable MatchPair(Compound exp, Frame cframe, Environment env, Globals globals) {
			if(exp.Length() == 2) {
				cframe = cframe.addBinding(new Binding(SymbolAtoms.PropertyGetSymbol, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolAtoms.PropertySetSymbol, exp.car));
				exp = exp.cdr;
			}
			else
				return KStream.theEmptyStream;
			// The frame is returned as the single-solution stream.
			return cframe;
		}
		/// <summary>
		/// Keeps the frame only when the name predicate accepts it. A single result that is not
		/// FALSE keeps the frame, and FALSE drops it. A multi-element result is flatmapped through
		/// label 0, which yields the frame once for each non-FALSE value.
		/// </summary>
		public Flowable FilterMatches(Flowable matchresult, Environment env, Globals globals) {
			// local
			Flowable res	= null;
			if(matchresult == KStream.theEmptyStream)
				return KStream.theEmptyStream;
			// The cast needs matchresult to be a Frame, which BindPattern guarantees. The
			// predicate runs in the environment extended by that frame, so it can see
			// PropertyNameSymbol.
			if((res = ConsumeMatches(env.adjoin((Frame)matchresult), globals)) == KStream.theEmptyStream)
				res = KStream.theEmptyStream;
			else if (res.isSingletonStream())
				if(res != Globals.FALSE) {
					res = matchresult;
				}
				else
					res = KStream.theEmptyStream;
			else
				res = res.flatmap(new GenericInternalFunction(this, 0, new object[] {matchresult}));
			return res;
		}
		/// <summary>
		/// Looks up the predicate and the bound name and combines the name with nil through
		/// Compound.consFunc to form the argument. It applies the predicate and passes each result
		/// through an ifinternalfunction built from two fixed labels.
		/// </summary>
		public Flowable ConsumeMatches(Environment env, Globals globals) {
			return env.lookupVariable(SymbolAtoms.StringPredicateSymbol).apply(env.lookupVariable(SymbolAtoms.PropertyNameSymbol).cross(Compound.consFunc, Compound.nil), null, globals).flatmap(new ifinternalfunction(3724, 3723, this, env, globals));
		}
		/// <summary>
		/// Adds the name binding and returns the extended frame as a one-frame stream.
		/// </summary>
		public Flowable BindPattern(Sexp exp, Frame cframe, Environment env, Globals globals) {
			cframe = cframe.addBinding(new Binding(SymbolAtoms.PropertyNameSymbol, exp));
			return cframe;
		}
		/// <summary>
		/// Continuation dispatcher. In the five-element states, state[0] is the tail just tried and
		/// state[1] is the segment start. State[2] is the frame saved before the segment binding,
		/// and those labels resume at state[0].cdr. The three-element states hold the remaining
		/// expression, env and globals, with the current frame arriving as arg.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg) {
			Flowable returnValue = null;
			switch(label) {
			// Filter step used by FilterMatches: a non-FALSE value passes the captured frame
			// through, and FALSE ends this branch.
			case 0:
				if(arg != Globals.FALSE)
					returnValue = (Flowable)state[0];
				else
					return KStream.theEmptyStream;
				break;
			// Resumes EvaluateSequence past the tail that produced the previous match.
			case 1:
				returnValue = EvaluateSequence(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
				break;
			// Continues a frame that passed the name filter with the type, args and sequence
			// bindings.
			case 2:
				returnValue = ExtendAndEvaluate((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
				break;
			case 3:
				returnValue = InterleaveAtomMatches(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
				break;
			case 4:
				returnValue = BeginAtomSegmentCapture((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
				break;
			case 5:
				returnValue = InterleaveSegmentAtom(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
				break;
			case 6:
				returnValue = BeginSegmentCapture((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
				break;
			case 7:
				returnValue = MatchSegmentInterleaved(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
				break;
			case 8:
				returnValue = StartSegmentMatch((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
				break;
			case 9:
				returnValue = MatchSingleOperand((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
				break;
			case 10:
				returnValue = EvaluateCompound((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
				break;
			case 11:
				returnValue = MatchSingleKeyword((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
				break;
			case 12:
				returnValue = BindAllArguments((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
				break;
			case 13:
				// Extends the closure's own environment with the head of the arg frame. The result
				// goes into the shared static InternalFunction.addjoinresult, and the query then
				// runs against it. Labels 27, 41 and 46 follow the same order.
				InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
				returnValue = ExecuteQuery(InternalFunction.addjoinresult, (Globals)state[0]);
				break;
			case 14:
				if(arg != Globals.FALSE)
					returnValue = (Flowable)state[0];
				else
					return KStream.theEmptyStream;
				break;
			case 15:
				returnValue = MatchPropertyImpsSegment(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
				break;
			case 16:
				returnValue = MatchPropertyDeclaration((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
				break;
			case 17:
				returnValue = MatchPropertyModsSegment(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
				break;
			case 18:
				returnValue = BindRemainingDeclarations((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
				break;
			case 19:
				returnValue = MatchPropertyDeclSegment(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
				break;
			case 20:
				returnValue = BindTrailingStatements((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
				break;
			case 21:
				returnValue = MatchSeqSegment(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
				break;
			case 22:
				returnValue = BindEmbeddedComments((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
				break;
			case 23:
				returnValue = ParseMatchArgument((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
				break;
			case 24:
				returnValue = AddSegmentFrame((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
				break;
			case 25:
				returnValue = MatchEmptyMarker((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
				break;
			case 26:
				returnValue = ProcessAll((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
				break;
			case 27:
				InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
				returnValue = Solve(InternalFunction.addjoinresult, (Globals)state[0]);
				break;
			case 28:
				if(arg != Globals.FALSE)
					returnValue = (Flowable)state[0];
				else
					return KStream.theEmptyStream;
				break;
			case 29:
				returnValue = MatchPairSequence(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
				break;
			case 30:
				returnValue = MatchPairRule((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
				break;
			case 31:
				returnValue = MatchAtomSequence(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
				break;
			case 32:
				returnValue = BindAtomSegmentEntry((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
				break;
			case 33:
				returnValue = MatchSegmentSequence(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
				break;
			case 34:
				returnValue = BindNestedSegmentEntry((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
				break;
			case 35:
				returnValue = MatchNestedSegments(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
				break;
			case 36:
				returnValue = BindSegmentEntry((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
				break;
			case 37:
				returnValue = MatchSingleItem((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
				break;
			case 38:
				returnValue = BindRest((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
				break;
			case 39:
				returnValue = MatchKeywordForm((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
				break;
			case 40:
				returnValue = MatchSequenceRest((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
				break;
			case 41:
				InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
				returnValue = RunAllSolutions(InternalFunction.addjoinresult, (Globals)state[0]);
				break;
			case 42:
				returnValue = MatchStatementRest((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
				break;
			case 43:
				returnValue = MatchStatementSlots(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
				break;
			case 44:
				returnValue = MatchActionName((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
				break;
			case 45:
				returnValue = MatchActionRest((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
				break;
			case 46:
				InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
				returnValue = Evaluate(InternalFunction.addjoinresult, (Globals)state[0]);
				break;
			}
			// A label not covered by the switch returns null.
			return returnValue;
		}
	}
}
