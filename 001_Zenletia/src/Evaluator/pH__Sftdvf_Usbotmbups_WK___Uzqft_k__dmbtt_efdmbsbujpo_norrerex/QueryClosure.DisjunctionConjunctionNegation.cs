/*
 * Matches nested query expressions against a fixed shape and produces streams of binding frames.
 * Each level checks a functor with WfeHelper.wfeFunctorCheckExpression and then walks that
 * expression's argument list, adding bindings to a Frame. A failed check yields
 * KStream.theEmptyStream. The Loop methods try every split of a list into a prefix segment and a
 * remainder. The Step methods flatmap each head's result through a GenericInternalFunction that
 * carries the tail. EvaluateNegation reads the current statement from the environment and answers
 * Globals.TRUE or Globals.FALSE depending on whether it matches.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.exceptions;

using Zenletia.Kablok.Runtime.utils;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__dmbtt_efdmbsbujpo_norrerex
{
	public partial class QueryClosure : ClosureAtom
	{
		/// <summary>
		/// Runs the conjunction match on exp, then interleaves its stream with a promise tagged 10
		/// that holds exp, the incoming frame, env and globals.
		/// </summary>
		public Flowable EvaluateFirstAlternative(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
            Frame frame = cframe;
            Flowable flowable = null;
				flowable = EvaluateConjunction(exp, cframe, env, globals);
			return flowable.interleave(new GenericPromise(this, (int)10, new Object[] { exp, frame, env,globals }));
		}
		public Flowable EvaluateDisjunction(Sexp exp, Frame cframe, Environment env, Globals globals)
		{return EvaluateDisjunctionBody(exp, cframe, env, globals);}
		public Flowable EvaluateDisjunctionBody(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// The check returns null when exp lacks this functor, so only a matching expression
			// has its argument list passed on; anything else yields no frames.
			if ((exp=WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.DollarStaticBlockSymbol))!=null)
				return StartDisjunction(((Compound)((object)exp)).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		public Flowable StartDisjunction(Compound exp, Frame cframe, Environment env, Globals globals)
		{return BindDisjunctionSegment(exp, exp, cframe, env, globals);}
		/// <summary>
		/// Binds the whole list under BlockSymbol as a segment ending at Compound.nil, so the
		/// binding covers every element; the extended frame is itself the result.
		/// </summary>
		public Flowable BindDisjunctionSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe=cframe.addBinding(new Binding(SymbolCatalog.BlockSymbol, new SegmentAtom(exp, Compound.nil)));
		}
		public Flowable EvaluateConjunction(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// Same pattern: only an expression with this functor continues, with its arguments as
			// a list.
			if ((exp=WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.MethodDeclSymbol))!=null)
				return EvaluateConjunctionBody(((Compound)((object)exp)).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		public Flowable EvaluateConjunctionBody(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// An empty argument list yields no frames. Otherwise the head is matched first, and
			// each resulting frame is passed to the function tagged 9 together with the tail, env
			// and globals.
			if (exp != Compound.nil)
				return EvaluateSequenceHead((Sexp)exp.car, cframe, env, globals).flatmap
					(new GenericInternalFunction(this, (int)9, new Object[] { exp.cdr, env,globals }));
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Binds the whole list under RestSymbol as a segment ending at Compound.nil and returns
		/// the extended frame.
		/// </summary>
		public Flowable BeginSegmentBinding(Compound exp, Frame cframe, Environment env, Globals globals)
		{return BindSegmentFrame3(exp, exp, cframe, env, globals);}
		public Flowable BindSegmentFrame3(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe=cframe.addBinding(new Binding(SymbolCatalog.RestSymbol, new SegmentAtom(exp, Compound.nil)));
		}
		public Flowable EvaluateSequenceHead(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp=WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.DoubleDollarModifiersSymbol))!=null)
				return EvaluateSequenceTail(((Compound)((object)exp)).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		public Flowable EvaluateSequenceTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{return EvaluateSequenceLoop(exp, exp, cframe, env, globals);}
		/// <summary>
		/// Tries every split of the list. The segment starts empty, spanning iseg to exp. After
		/// each attempt that yields nothing, exp moves one cell right and setEnd extends the
		/// segment to it. For (a b c), the first attempt binds an empty segment and matches from a,
		/// the next binds (a) and matches from b, and so on.
		/// </summary>
		public Flowable EvaluateSequenceLoop(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
            Frame frame = cframe;
            Flowable flowable = null;
			SegmentAtom segment = new SegmentAtom(iseg,exp);
			cframe=cframe.addBinding(new Binding(SymbolCatalog.S1Symbol, segment));
			// The first split that yields frames is returned interleaved with a promise tagged 8.
			// That promise holds the current position, iseg and the frame from before the S1Symbol
			// binding was added.
			for(; exp!=(Compound)Compound.nil; exp=exp.cdr, segment.setEnd(exp))
				if((flowable=EvaluateSequenceStep(exp, cframe, env, globals))!=KStream.theEmptyStream)
					return flowable.interleave(new GenericPromise(this,(int)8,new Object[]{exp,iseg,frame,env,globals}));
			// After the loop exp is nil, and EvaluateSequenceStep returns the empty stream for
			// nil, so a list with no productive split yields no frames.
			return EvaluateSequenceStep(exp, cframe, env, globals);
		}
		public Flowable EvaluateSequenceStep(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Matches the element at the split point and flatmaps each frame through the function
			// tagged 7 with the elements after it.
			if (exp != Compound.nil)
				return EvaluateEnvelopeHead(exp.car, cframe, env, globals).flatmap
					(new GenericInternalFunction(this, (int)7, new Object[] { exp.cdr, env,globals }));
			return KStream.theEmptyStream;
		}
		public Flowable BeginEnvelopeBinding(Compound exp, Frame cframe, Environment env, Globals globals)
		{return BindEnvelopeFrame(exp, exp, cframe, env, globals);}
		/// <summary>
		/// Binds the whole list under S2Symbol as a segment ending at Compound.nil and returns the
		/// extended frame.
		/// </summary>
		public Flowable BindEnvelopeFrame(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe=cframe.addBinding(new Binding(SymbolCatalog.S2Symbol, new SegmentAtom(exp, Compound.nil)));
		}
		public Flowable EvaluateEnvelopeHead(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp=WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.DollarStaticSymbol))!=null)
				return ReturnFrameIfEmpty(((Compound)((object)exp)).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Succeeds only when the functor had no arguments; the unchanged frame is then the result.
		/// </summary>
		public Flowable ReturnFrameIfEmpty(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil)
				return cframe;
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// A symbolic argument cannot be decided here and raises UnknownErrorException.
		/// Globals.FALSE triggers the statement check below, flatmapped through the function tagged
		/// 6. Any other value is returned unchanged.
		/// </summary>
		public Flowable EvaluateNegation(Sexp arg, Environment env, Globals globals)
		{
			if (arg.symbolicP())
				throw new UnknownErrorException("Condition not reducible to constant");
			if (arg == Globals.FALSE)
				return ProcessNegatedBinding(env, globals).flatmap(new GenericInternalFunction(this, (int)6, new Object[] { env,globals }));
			return arg;
		}
		public Flowable ProcessNegatedBinding(Environment env, Globals globals)
		{
			// Takes the head of the value bound to CurrentStatementSymbol and matches it starting
			// from an empty PairFrame.
			Sexp expr = (env.lookupVariable(SymbolCatalog.CurrentStatementSymbol)).getHead();
            Flowable flowable = null;
			Frame cframe=(Frame)PairFrame.nil;
				// A successful assertion match adjoins its first frame and returns TRUE. Otherwise
				// ReturnFrame2, which hands back the frame it receives, is consulted, and every
				// remaining path returns FALSE.
				if((flowable=EvaluateNegatedAssertion(expr, cframe, env, globals))!=KStream.theEmptyStream){
					env=env.adjoin((Frame)flowable.getHead());
					return Globals.TRUE;
				} else if ((flowable=ReturnFrame2(expr, (Frame)PairFrame.nil, env, globals))!=KStream.theEmptyStream){
					env=env.adjoin((Frame)flowable.getHead());
					return Globals.FALSE;
				} else
					return Globals.FALSE;
		}
		public Flowable ReturnFrame2(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		public Flowable EvaluateNegatedAssertion(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp=WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.DollarFieldsDeclSymbol))!=null)
				return EvaluateAssertionBody(((Compound)((object)exp)).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		public Flowable EvaluateAssertionBody(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// An empty list yields no frames; otherwise each frame from the head match goes to the
			// function tagged 5 with the tail.
			if (exp != Compound.nil)
				return EvaluateRest((Sexp)exp.car, cframe, env, globals).flatmap
					(new GenericInternalFunction(this, (int)5, new Object[] { exp.cdr, env,globals }));
			return KStream.theEmptyStream;
		}
		public Flowable BindFirstArgument(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Binds the first element under TypeSymbol and starts the split search on the
			// remainder, which also serves as the segment's start. An empty list yields no frames.
			if (exp != Compound.nil) {
				cframe=cframe.addBinding(new Binding(SymbolCatalog.TypeSymbol, exp.car));
				exp=exp.cdr;
			} else return KStream.theEmptyStream;
			return EvaluateArgumentSequence(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Same split search as EvaluateSequenceLoop, with the growing prefix bound under
		/// Decls1Symbol and the promise tagged 4.
		/// </summary>
		public Flowable EvaluateArgumentSequence(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
            Frame frame = cframe;
            Flowable flowable = null;
			SegmentAtom segment = new SegmentAtom(iseg,exp);
			cframe=cframe.addBinding(new Binding(SymbolCatalog.Decls1Symbol, segment));
			for(; exp!=(Compound)Compound.nil; exp=exp.cdr, segment.setEnd(exp))
				if((flowable=EvaluateArgumentStep(exp, cframe, env, globals))!=KStream.theEmptyStream)
					return flowable.interleave(new GenericPromise(this,(int)4,new Object[]{exp,iseg,frame,env,globals}));
			return EvaluateArgumentStep(exp, cframe, env, globals);
		}
		public Flowable EvaluateArgumentStep(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Matches the element at the split point and flatmaps each frame through the function
			// tagged 3 with the following elements.
			if (exp != Compound.nil)
				return EvaluateArgumentHead((Sexp)exp.car, cframe, env, globals).flatmap
					(new GenericInternalFunction(this, (int)3, new Object[] { exp.cdr, env,globals }));
			return KStream.theEmptyStream;
		}
		public Flowable BeginFrameBinding(Compound exp, Frame cframe, Environment env, Globals globals)
		{return BindArgumentFrame(exp, exp, cframe, env, globals);}
		/// <summary>
		/// Binds the whole list under Decls2Symbol as a segment ending at Compound.nil and returns
		/// the extended frame.
		/// </summary>
		public Flowable BindArgumentFrame(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe=cframe.addBinding(new Binding(SymbolCatalog.Decls2Symbol, new SegmentAtom(exp, Compound.nil)));
		}
		public Flowable EvaluateArgumentHead(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp=WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.FieldDeclDollarSymbol))!=null)
				return EvaluateArgumentTail(((Compound)((object)exp)).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		public Flowable EvaluateArgumentTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{return EvaluateArgumentLoop(exp, exp, cframe, env, globals);}
		/// <summary>
		/// Split search over field contents. The prefix is bound under FieldContentsSymbol and
		/// grows one element per unproductive attempt, and the promise is tagged 2.
		/// </summary>
		public Flowable EvaluateArgumentLoop(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
            Frame frame = cframe;
            Flowable flowable = null;
			SegmentAtom segment = new SegmentAtom(iseg,exp);
			cframe=cframe.addBinding(new Binding(SymbolCatalog.FieldContentsSymbol, segment));
			for(; exp!=(Compound)Compound.nil; exp=exp.cdr, segment.setEnd(exp))
				if((flowable=EvaluateSingleArgument(exp, cframe, env, globals))!=KStream.theEmptyStream)
					return flowable.interleave(new GenericPromise(this,(int)2,new Object[]{exp,iseg,frame,env,globals}));
			return EvaluateSingleArgument(exp, cframe, env, globals);
		}
		public Flowable EvaluateSingleArgument(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Accepts only a one-element remainder, so a split succeeds only when exactly one
			// expression is left. For example, (x) passes, while (x y) or nil yields no frames.
			if (exp != Compound.nil && exp.cdr == Compound.nil)
				return EvaluateSingleExpression(exp.car, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		public Flowable EvaluateSingleExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp=WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.DollarNewSymbol))!=null)
				return BindLastArgument(((Compound)((object)exp)).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		public Flowable BindLastArgument(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Requires exactly two arguments. The first is bound under CallSymbol, and the second
			// is passed to Evaluate with the extended frame. Zero, one, or three or more arguments
			// yield no frames.
			if (exp != Compound.nil) {
				cframe=cframe.addBinding(new Binding(SymbolCatalog.CallSymbol, exp.car));
				exp=exp.cdr;
			} else return KStream.theEmptyStream;
			if (exp != Compound.nil && exp.cdr == Compound.nil)
				return Evaluate(exp.car, cframe, env, globals);
			return KStream.theEmptyStream;
		}
	}
}
