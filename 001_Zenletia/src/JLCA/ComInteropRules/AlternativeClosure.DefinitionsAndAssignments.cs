/*
 * Splits lists into named segments and rebuilds a definition from them, using streams of binding
 * frames. EvaluateSingle walks a one-element argument list, tries each position to find a call
 * headed by ComSymbols.PercentComParameters, and binds the elements before it to FirstString and
 * its arguments to Params. ProcessDefinitions then works on environment variables in a fixed
 * order: it seeds RetParam, runs ProcessAssignments, runs TryDefineValue, and finally joins
 * FirstString, RetParam and SecondString into one segment for ProcessComList. ProcessAssignments
 * looks for a ComSymbols.PercentComParameterReturn element inside Params and, through
 * UpdateBindings, moves it into RetParam.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
namespace Zenletia.JLCA.ComInteropRules
{
	
	public partial class AlternativeClosure:ClosureAtom
	{
		/// <summary>
		/// Accepts only an argument list of exactly one element, such as (s). It starts that
		/// element's match from the empty frame PairFrame.nil. An empty list or a longer one yields
		/// KStream.theEmptyStream, meaning no solutions.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSingle(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
				return  EvaluateSegment(exp.car,cframe,env,globals);
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Only a SegmentAtom can match. Its segmentValue list is scanned; any other expression
		/// gives no solutions.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSegment(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)
				return  EvaluateSequence(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom) exp).segmentValue(),cframe,env,globals);
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Passes the list twice: once as the current scan position and once as iseg, the fixed
		/// start of the prefix segment.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSequence(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return  InterleaveSequence(exp,exp,cframe,env,globals);
		}
		/// <summary>
		/// Scans the list position by position, with a prefix segment bound to FirstString that
		/// runs from iseg up to the current position. For (a b c), the first try uses FirstString =
		/// () on (a b c). If that fails, the next uses FirstString = (a) on (b c), and so on. The
		/// first position that yields solutions returns them, interleaved with a deferred promise
		/// for the alternatives.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable InterleaveSequence(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Keeps the frame as it was before FirstString is added, so the promise below receives
			// the unextended frame.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame ncframe=cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable a=null;
            // The frame binding holds this same SegmentAtom object, so the later setEnd calls
            // widen the bound prefix in place, not through a new binding.
            var segment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
			cframe=cframe.addBinding(new Binding(ComSymbols.FirstString, segment));
			// Advancing exp and then calling setEnd(exp) keeps the prefix end equal to the new
			// scan position. For example, after one step on (a b c), FirstString is (a) and exp is
			// (b c).
			for (; exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil; exp = exp.cdr, segment.setEnd(exp)) {
				// Returns at the first position with any solutions. The promise carries that
				// position, the segment start and the original frame, so the remaining positions
				// are produced lazily through interleave and not scanned now.
				if( (a=FlatMapRest(exp,cframe,env,globals)) !=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) return a.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this,9,new object[]{exp,iseg,ncframe,env,globals}));
			}
			// Once the loop ends, exp is Compound.nil. FlatMapRest therefore returns
			// KStream.theEmptyStream here.
			return FlatMapRest(exp,cframe,env,globals);
		}
		/// <summary>
		/// Matches the element at the current position as a functor call. Each resulting frame is
		/// then flat-mapped through an internal function that receives the remaining tail exp.cdr.
		/// An empty list gives no solutions.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable FlatMapRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil){
				return  EvaluateFunctorCall(exp.car,cframe,env,globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,8,new object[]{exp.cdr,env,globals}));
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Passes the list as both the current position and the segment start, as the other
		/// wrappers do.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentWrapper(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return  BindSegmentFrame(exp,exp,cframe,env,globals);
		}
		/// <summary>
		/// Binds SecondString to the whole list it receives: the segment runs from exp to
		/// Compound.nil. It returns the extended frame as a single-solution result. The iseg and
		/// env parameters are not read.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
            var binding = new Binding(ComSymbols.SecondString, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
            return cframe = cframe.addBinding(binding);
        }
		/// <summary>
		/// The expression matches only when wfeFunctorCheckExpression against
		/// ComSymbols.PercentComParameters returns non-null. The returned value is then cast to
		/// Compound, and its cdr (the arguments after the head) is bound.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateFunctorCall(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if((exp=WfeHelper.wfeFunctorCheckExpression(exp,ComSymbols.PercentComParameters))!=null)
				return  BindFunctorArgs((( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);
			
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Uses the argument list as both the position and the segment start.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFunctorArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return  BindArgumentSegment(exp,exp,cframe,env,globals);
		}
		/// <summary>
		/// Binds Params to every argument of the matched call, from exp through to Compound.nil,
		/// and returns the extended frame.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindArgumentSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
            var binding = new Binding(ComSymbols.Params, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
            return cframe = cframe.addBinding(binding);
        }
		/// <summary>
		/// The order is needed. RetParam is defined first, as Segment applied to an empty argument
		/// list, so it exists before UpdateBindings may reassign it with setVariable. Each
		/// forceAllSolutions runs its stream to completion before the next step reads the
		/// variables. Finally, FirstString, RetParam and SecondString are joined in that order with
		/// appendFunc, wrapped by Segment, consed onto nil as a one-element list, and passed to
		/// ProcessComList. For example, with FirstString (a), RetParam (r) and SecondString (c),
		/// Segment is applied to (a r c).
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessDefinitions(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(ComSymbols.RetParam,env.lookupVariable(ComSymbols.Segment).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,null,globals))).forceAllSolutions();
			ProcessAssignments(env,globals).forceAllSolutions();
			// TryDefineValue yields Globals.TRUE or Globals.FALSE. That result is flat-mapped
			// through an ifinternalfunction and forced for its effects, and its value is
			// discarded.
			TryDefineValue(env,globals).flatmap(new Zenletia.Kablok.Runtime.utils.ifinternalfunction(1348,1347,this,env,globals)).forceAllSolutions();
			return env.lookupVariable(ComSymbols.ProcessComList).apply(env.lookupVariable(ComSymbols.Segment).apply(env.lookupVariable(ComSymbols.FirstString).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc,env.lookupVariable(ComSymbols.RetParam).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc,env.lookupVariable(ComSymbols.SecondString).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc,((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))),null,globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals);
		}
		/// <summary>
		/// Returns Globals.TRUE only when the head of the Definition variable matches a call headed
		/// by ComSymbols.MethodDecl. Every other case returns Globals.FALSE.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable TryDefineValue(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Only the first value (getHead) of the Definition variable is examined.
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp=env.lookupVariable(ComSymbols.Definition).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable ncframe=null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// When the match succeeds, only its first solution frame is taken. Any further
			// alternative frames are not used.
			if((ncframe=MatchFunctorHead(exp,cframe,env,globals))!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream){
				 env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)ncframe.getHead());
				return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
			}else
				if((ncframe=PassThroughFrame(exp,Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil,env,globals))!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream){
					env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)ncframe.getHead());
					return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
				}else
					return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
		}
		/// <summary>
		/// Returns the frame it is given unchanged, without looking at expr. In TryDefineValue it
		/// therefore returns PairFrame.nil.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable PassThroughFrame(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe;
		}
		/// <summary>
		/// Accepts only an expression that wfeFunctorCheckExpression recognises as headed by
		/// ComSymbols.MethodDecl. The call's arguments after the head go on to be bound.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if((exp=WfeHelper.wfeFunctorCheckExpression(exp,ComSymbols.MethodDecl))!=null)
				return  BindHeadSegment((( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Uses the list as both the position and the segment start.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindHeadSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return  BindHeadFrame(exp,exp,cframe,env,globals);
		}
		/// <summary>
		/// Binds Rest to all arguments after the MethodDecl head and returns the extended frame.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindHeadFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
            var binding = new Binding(ComSymbols.Rest, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
            return cframe = cframe.addBinding(binding);
        }
		/// <summary>
		/// Looks for a PercentComParameterReturn element in the first value of Params. On a match,
		/// the first solution frame is adjoined to env, and UpdateBindings moves that element out
		/// of Params into RetParam. With no match, neither variable is reassigned, so RetParam
		/// keeps the value ProcessDefinitions gave it.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessAssignments(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp=env.lookupVariable(ComSymbols.Params).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable ncframe=null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// Only the first solution of the segment match is used, even if the interleaved stream
			// has more.
			if((ncframe=EvaluateSegmentArgs(exp,cframe,env,globals))!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				return  UpdateBindings(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)ncframe.getHead()),globals);
			
			else
				if((ncframe=PassThroughEnvFrame(exp,Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil,env,globals))!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream){
					env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)ncframe.getHead());
					// The fallback result is Compound.nil rather than a truth value.
					// ProcessDefinitions forces it and ignores it.
					return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;}
				else
					return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
		}
		/// <summary>
		/// Returns the given frame unchanged; expr is not read.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable PassThroughEnvFrame(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe;
		}
		/// <summary>
		/// Reads RParam, FirstParamAtom and SecondParamAtom from env, so the env passed in must
		/// already carry the matched frame. RetParam becomes Segment of the one-element list
		/// (RParam). Params becomes Segment of FirstParamAtom joined with SecondParamAtom, which
		/// drops the matched element. For example, FirstParamAtom (p1), SecondParamAtom (p2) and
		/// RParam r give Params (p1 p2) and RetParam (r).
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable UpdateBindings(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
	       // This is forced at once, so RetParam is reassigned before Params is rebuilt.
	       env.setVariable(ComSymbols.RetParam,env.lookupVariable(ComSymbols.Segment).apply(env.lookupVariable(ComSymbols.RParam).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals)).forceAllSolutions();
			return  env.setVariable(ComSymbols.Params,env.lookupVariable(ComSymbols.Segment).apply(env.lookupVariable(ComSymbols.FirstParamAtom).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc,env.lookupVariable(ComSymbols.SecondParamAtom).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc,((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))),null,globals));
		}
		/// <summary>
		/// Only a SegmentAtom value is scanned; anything else gives no solutions.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSegmentArgs(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)
				return  EvaluateSegmentList2(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)exp).segmentValue(),cframe,env,globals);
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Passes the list as both the current position and the prefix start.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSegmentList2(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return  InterleaveSegmentList(exp,exp,cframe,env,globals);
		}
		/// <summary>
		/// Uses the same position-by-position scan as InterleaveSequence, with the prefix bound to
		/// FirstParamAtom. It returns at the first position whose element yields solutions,
		/// interleaved with a promise for the remaining positions.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable InterleaveSegmentList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Holds the frame as it was before FirstParamAtom is added; that frame is what the
			// promise receives.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame ncframe=cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable a=null;
			// This same SegmentAtom is bound in the frame and widened in place by setEnd as the
			// scan advances.
			var segment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
			cframe=cframe.addBinding(new Binding(ComSymbols.FirstParamAtom, segment));
			for (; exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil; exp = exp.cdr, segment.setEnd(exp)) {
				// The promise captures the matching position, the prefix start and the unextended
				// frame, so later positions are examined lazily.
				if( (a=FlatMapSegmentRest(exp,cframe,env,globals)) !=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) return a.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this,7,new object[]{exp,iseg,ncframe,env,globals}));
			}
			// The loop only ends at Compound.nil, so this call returns KStream.theEmptyStream.
			return FlatMapSegmentRest(exp,cframe,env,globals);
		}
		/// <summary>
		/// Matches the element at the current position. Each resulting frame is flat-mapped through
		/// an internal function that receives the tail exp.cdr, which stays available for the part
		/// after the match.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable FlatMapSegmentRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil){
				 return EvaluateThenFlatMap(exp.car,cframe,env,globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,6,new object[]{exp.cdr,env,globals}));
			}else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Uses the list as both the position and the segment start.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyRestSegments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return  BindRestSegments(exp,exp,cframe,env,globals);
		}
		/// <summary>
		/// Binds SecondParamAtom to the whole list it receives, up to Compound.nil, and returns the
		/// extended frame.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRestSegments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
            var binding = new Binding(ComSymbols.SecondParamAtom, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
            return cframe = cframe.addBinding(binding);
        }
		/// <summary>
		/// The functor check runs first. Each frame it yields is then flat-mapped through an
		/// internal function that receives the whole original element exp, not only its arguments.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateThenFlatMap(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable ncframe=null;
			 ncframe=CheckWfeFunctor(exp,cframe,env,globals);
			 return ncframe.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,5,new object[]{exp,env,globals}));
		}
		/// <summary>
		/// Binds RParam to the complete expression, with no segment wrapping, and returns the
		/// extended frame as a single solution.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddSingleBinding(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			var binding = new Binding(ComSymbols.RParam, exp);
            return (cframe = cframe.addBinding(binding));
		}
		/// <summary>
		/// Accepts only an expression that wfeFunctorCheckExpression recognises as headed by
		/// ComSymbols.PercentComParameterReturn. That call's arguments are then bound.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckWfeFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if((exp=WfeHelper.wfeFunctorCheckExpression(exp,ComSymbols.PercentComParameterReturn))!=null)
				return  EvaluateFunctorSegment((( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Uses the argument list as both the position and the segment start.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateFunctorSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return  BindFunctorTail(exp,exp,cframe,env,globals);
		}
		/// <summary>
		/// Binds XSymbol to all arguments after the PercentComParameterReturn head and returns the
		/// extended frame.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFunctorTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
            var binding = new Binding(ComSymbols.XSymbol, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
            return cframe = cframe.addBinding(binding);
        }
		/// <summary>
		/// Follows the same gate as EvaluateSingle: exactly one element, matched from
		/// PairFrame.nil. An empty or longer list gives KStream.theEmptyStream.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSingleArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
				return  EvaluateArgumentAtom(exp.car,cframe,env,globals);
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Only a SegmentAtom continues, with its segmentValue list; any other expression gives no
		/// solutions.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateArgumentAtom(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)
				return  EvaluateArgumentSegment(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)exp).segmentValue(),cframe,env,globals);
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Passes the list as both the current position and the segment start to
		/// EvaluateInterleaved.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateArgumentSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return  EvaluateInterleaved(exp,exp,cframe,env,globals);
		}
		
	}
}
