/*
 * Matches expression trees against fixed shapes and builds binding frames, using a chain of small
 * matchers that each check one level and hand the rest to the next. Each matcher takes an
 * expression, the current Frame, an Environment and Globals, and returns either a Frame with new
 * bindings or KStream.theEmptyStream, which marks failure and is tested by reference. Functor
 * checks go through WfeHelper.wfeFunctorCheckExpression; on a non-null result the value is cast to
 * Compound and its cdr becomes the argument list for the next step. Matches over list positions
 * continue through flatmap into GenericInternalFunction continuations. Three loops try each split
 * point of a list, bind the skipped prefix as a SegmentAtom, and interleave the first success with
 * a GenericPromise.
 */
using Consequent = Zenletia.Kablok.Runtime.parser.sexpressions.Sexp;
using Antecedent = Zenletia.Kablok.Runtime.evaluator.streams.Flowable;

using Zenletia.Kablok.Runtime.evaluator.streams;

using com=Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using atm=Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using env=Zenletia.Kablok.Runtime.evaluator.environments;


using Exp=Zenletia.Kablok.Runtime.parser.sexpressions.Sexp;
using Sexp=Zenletia.Kablok.Runtime.parser.sexpressions.Sexp;
using Binding=Zenletia.Kablok.Runtime.evaluator.environments.Binding;

using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;


namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_k__VtfsDpouspmt_norrerex
{
	using SymbolAtoms = Zenletia.Evaluator.UserControlRules.SymbolAtoms;
    public partial class QueryClosure3:ClosureAtom
    {
       	/// <summary>
       	/// Binds SymbolAtoms.EmbeddedCommentsSymbol to a SegmentAtom running from exp to
       	/// Compound.nil, so for exp (x y) the segment starts at x and ends at the list end. It
       	/// succeeds with the extended frame. iseg is accepted but not read, and BindSegmentCapture
       	/// makes the same binding.
       	/// </summary>
       	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegment2(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.EmbeddedCommentsSymbol, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom( exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
return cframe;
        }

  

        /// <summary>
        /// Entry of the SeqSymbol chain. The form must pass the functor check and have exactly one
        /// argument, which goes to MatchUnaryFunctor; any failed step yields theEmptyStream rather
        /// than null or an exception.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorArguments(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
// The helper's result replaces exp, so the cast and the cdr below act on the returned value, not
// necessarily on the original argument.
if((exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.SeqSymbol))!=null)
return MatchSingleArgument(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
else
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

  

        /// <summary>
        /// Accepts only a one-element list: (a) passes a on, while () fails on the nil test and (a
        /// b) fails because its cdr is not nil.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
if(exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
return MatchUnaryFunctor(exp.car, cframe, env, globals);
else
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

  

        /// <summary>
        /// Requires AssignPercentSymbol as functor and forwards the argument list, which
        /// MatchArgumentList then requires to be non-empty.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchUnaryFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
if((exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.AssignPercentSymbol))!=null)
return MatchArgumentList(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
else
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

  

        /// <summary>
        /// An empty argument list fails at once; otherwise the head and the tail are matched one
        /// after the other.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchArgumentList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
if(exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
{
  // The head must match through MatchTailFunctor first; flatmap then carries each frame it yields
  // into the GenericInternalFunction with selector 9, which holds the remaining cells, env and
  // globals.
  return MatchTailFunctor(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 9, new object[]{exp.cdr, env, globals}));
}
else
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

  

        /// <summary>
        /// Uses the same one-element test as MatchSingleArgument, but sends the element to
        /// MatchOperandFunctor.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleOperand(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
if(exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
return MatchOperandFunctor(exp.car, cframe, env, globals);
else
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

  

        /// <summary>
        /// Needs IdMarkerSymbol as functor; the arguments after it go to MatchNilMarker.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchOperandFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
if((exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.IdMarkerSymbol))!=null)
return MatchNilMarker(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
else
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

  

        /// <summary>
        /// Pure shape test: nothing is bound on success.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNilMarker(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
// Succeeds only if the list holds exactly one element and that element is equalp to
// AnalysisConstants.ValueName; the incoming frame is then returned unchanged.
if(exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp(AnalysisConstants.ValueName))
return cframe;
else
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

  

        /// <summary>
        /// Makes the same IdMarkerSymbol check as MatchOperandFunctor, but on success it binds the
        /// argument through BindSingleElement instead of comparing it to a constant.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTailFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
if((exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.IdMarkerSymbol))!=null)
return BindSingleElement(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
else
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

  

        /// <summary>
        /// Binds the element itself, not a segment: (n) binds n. Zero or several arguments fail.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleElement(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
if(exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
{
// FieldNameSymbol is the same key that BindPrefixElement binds, so the two paths leave the same
// kind of binding.
cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.FieldNameSymbol, exp.car));
return cframe;
}
else
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

  

        /// <summary>
        /// Succeeds unconditionally with the frame unchanged; expr, env and globals are ignored.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable PassThroughFrame(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
return cframe;
        }

  

        /// <summary>
        /// Entry of the GetPropertySymbol chain; the arguments after the functor go to
        /// MatchPropertyElements.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSequenceFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
if((exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.GetPropertySymbol))!=null)
return MatchPropertyElements(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
else
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

  

        /// <summary>
        /// An empty argument list fails. Otherwise the first element must be a Seq form matched by
        /// MatchSegmentFunctor.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPropertyElements(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
if(exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
{
  // Each frame from the Seq match passes through flatmap to the continuation with selector 8,
  // together with the remaining cells, env and globals.
  return MatchSegmentFunctor(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 8, new object[]{exp.cdr, env, globals}));
}
else
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

  

        /// <summary>
        /// Starts a capture that runs to the end of the list, passing exp as both the segment start
        /// and the current cell; BindSegmentCapture reads only exp.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable StartSegmentMatch(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
return BindSegmentCapture(exp, exp, cframe, env, globals);
        }

  

        /// <summary>
        /// Binds EmbeddedCommentsSymbol to the cells from exp to the list end, as BindSegment2
        /// does, and succeeds with that frame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentCapture(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.EmbeddedCommentsSymbol, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom( exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
return cframe;
        }

  

        /// <summary>
        /// Requires SeqSymbol and passes the form's arguments to StartSegmentList, which begins the
        /// prefix search at the list head.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
if((exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.SeqSymbol))!=null)
return StartSegmentList(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
else
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

  

        /// <summary>
        /// Passing exp twice makes the segment start and the current cell the same cell, so the
        /// search begins with an empty prefix.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable StartSegmentList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
return MatchSegmentInterleaved(exp, exp, cframe, env, globals);
        }

  

        /// <summary>
        /// Scans left to right for the first cell where MatchSegmentHead succeeds, binding
        /// StatementSlotOne to the cells skipped before it. For (a b c) where only b matches, the
        /// try on (a b c) fails, setEnd moves the end to (b c), and the try on (b c) succeeds, so
        /// the segment runs from (a b c) to (b c). Only the first success is returned directly;
        /// other split points go through the promise.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentInterleaved(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
// Holds the frame as passed in, before the StatementSlotOne binding, and this is the frame the
// promise captures.
var saveFrame = cframe;
Zenletia.Kablok.Runtime.evaluator.streams.Flowable v=null;
// The segment runs from iseg to exp, and on entry both are the same cell.
var arg = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp );
// The binding is made once, before the loop; the loop then moves the end of this same arg object
// instead of adding further bindings.
cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.StatementSlotOne, arg));
while(exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
        {

// Failure is detected by reference comparison with theEmptyStream, the value each matcher here
// returns when it fails.
if((v=MatchSegmentHead(exp, cframe, env, globals))!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
{
// Combines the first non-empty result through interleave with a GenericPromise for selector 7,
// which captures the current exp, iseg and the saved frame rather than the frame that holds
// StatementSlotOne.
return v.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 7, new object[]{exp, iseg, saveFrame, env, globals}));
}
// Advances exp by one cell and moves the segment's end to that same cell, so the next try starts
// one element later.
arg.setEnd(exp=exp.cdr);
}
// Here exp is nil, and MatchSegmentHead returns theEmptyStream for nil, so a list with no matching
// element fails; an empty list skips the loop and fails the same way.
return MatchSegmentHead(exp, cframe, env, globals);
        }

  

        /// <summary>
        /// Tests a single cell and fails on nil, which is how the scan above ends.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentHead(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
if(exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
{
  // The cell's element must have the ReturnSymbol shape through MatchPrefixFunctor; each resulting
  // frame then flows through flatmap into the continuation with selector 6, together with the
  // cells after it.
  return MatchPrefixFunctor(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 6, new object[]{exp.cdr, env, globals}));
}
else
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

  

        /// <summary>
        /// Starts a StatementSlotTwo capture, passing exp as both the start and the current cell.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BeginSegmentCapture(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
return BindSegmentMarker(exp, exp, cframe, env, globals);
        }

  

        /// <summary>
        /// Binds StatementSlotTwo to a SegmentAtom over the cells from exp to the list end, so for
        /// (c d) it starts at c; iseg is not read.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentMarker(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.StatementSlotTwo, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom( exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
return cframe;
        }

  

        /// <summary>
        /// Needs ReturnSymbol as functor; MatchPrefixOperand then requires exactly one argument.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPrefixFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
if((exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.ReturnSymbol))!=null)
return MatchPrefixOperand(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
else
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

  

        /// <summary>
        /// Uses the one-element test: nil or a list with a second cell fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPrefixOperand(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
if(exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
return MatchPrefixBody(exp.car, cframe, env, globals);
else
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

  

        /// <summary>
        /// The single argument must itself be an IdMarkerSymbol form.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPrefixBody(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
if((exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.IdMarkerSymbol))!=null)
return BindPrefixElement(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
else
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

  

        /// <summary>
        /// With exactly one argument, binds FieldNameSymbol to it. The frame here already carries
        /// StatementSlotOne from the scan, so a successful head leaves both bindings in place.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindPrefixElement(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
if(exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
{
cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.FieldNameSymbol, exp.car));
return cframe;
}
else
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

  

        /// <summary>
        /// Accepts only a SegmentAtom, whose segmentValue list is scanned like an ordinary list;
        /// any other Sexp fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentAtom(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
if(exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)
return MatchSegmentAtomBody(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)exp).segmentValue(), cframe, env, globals);
else
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

  

        /// <summary>
        /// Begins the scan with an empty leading segment, with the start and the current cell both
        /// at the list head.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentAtomBody(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
return InterleaveSegmentAtom(exp, exp, cframe, env, globals);
        }

  

        /// <summary>
        /// Runs the same prefix search as MatchSegmentInterleaved, but binds PropertyDeclFirst,
        /// tests each cell with MatchSegmentAtomHead and gives the promise selector 5.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InterleaveSegmentAtom(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
// The frame before the PropertyDeclFirst binding, and the one handed to the promise.
var saveFrame = cframe;
Zenletia.Kablok.Runtime.evaluator.streams.Flowable v=null;
var arg = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp );
// Bound once; later iterations only move the end of arg.
cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.PropertyDeclFirst, arg));
while(exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
        {

// Compared by reference with theEmptyStream, as in the other scans.
if((v=MatchSegmentAtomHead(exp, cframe, env, globals))!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
{
// The first success is interleaved with a promise that captures this position, the segment start
// and the saved frame.
return v.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 5, new object[]{exp, iseg, saveFrame, env, globals}));
}
// Moves the scan and the segment end forward by one cell.
arg.setEnd(exp=exp.cdr);
}
// Here exp is nil, so MatchSegmentAtomHead returns theEmptyStream, and a list without any matching
// cell fails.
return MatchSegmentAtomHead(exp, cframe, env, globals);
        }

  

        /// <summary>
        /// Fails on nil; otherwise it tests the current cell's element.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentAtomHead(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
if(exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
{
  // The element must be a PropertyMarkerSymbol form matched by MatchAtomFunctor; each resulting
  // frame then passes through flatmap to the continuation with selector 4, together with the
  // remaining cells.
  return MatchAtomFunctor(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 4, new object[]{exp.cdr, env, globals}));
}
else
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

  

        /// <summary>
        /// Starts a PropertyDeclSecond capture, passing exp as both the start and the current cell.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BeginAtomSegmentCapture(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
return BindAtomSegmentMarker(exp, exp, cframe, env, globals);
        }

  

        /// <summary>
        /// Binds PropertyDeclSecond to the SegmentAtom from exp to the list end; iseg is not read.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindAtomSegmentMarker(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.PropertyDeclSecond, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom( exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
return cframe;
        }

  

        /// <summary>
        /// Requires PropertyMarkerSymbol and scans the form's arguments with InterleaveAtomMatches.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAtomFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
if((exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.PropertyMarkerSymbol))!=null)
return MatchAtomBody(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
else
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

  

        /// <summary>
        /// Starts with an empty PropertyModsSymbol segment at the head of the argument list.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAtomBody(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
return InterleaveAtomMatches(exp, exp, cframe, env, globals);
        }

  

        /// <summary>
        /// The third prefix search: it binds PropertyModsSymbol to the skipped cells and tests each
        /// position with EvaluateCombination.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InterleaveAtomMatches(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
// The frame before the PropertyModsSymbol binding, passed to the promise.
var saveFrame = cframe;
Zenletia.Kablok.Runtime.evaluator.streams.Flowable v=null;
var arg = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp );
// Bound once; the loop moves the end of arg as the scan advances.
cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.PropertyModsSymbol, arg));
while(exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
        {

// EvaluateCombination receives the cells from the current position onward and the frame that
// carries PropertyModsSymbol.
if((v=EvaluateCombination(exp, cframe, env, globals))!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
{
// The first non-empty result is interleaved with a GenericPromise for selector 3, which captures
// exp, iseg and the saved frame.
return v.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 3, new object[]{exp, iseg, saveFrame, env, globals}));
}
// Advances one cell and extends the segment end to match.
arg.setEnd(exp=exp.cdr);
}
// Unlike the other two scans, the last try goes to EvaluateCombination with exp at nil, so the
// outcome for an empty list or for no match depends on that call's result for nil.
return EvaluateCombination(exp, cframe, env, globals);
        }
	}
}
