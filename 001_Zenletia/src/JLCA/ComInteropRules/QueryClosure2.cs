/*
 * Implements a one-argument closure that makes sure the import segment holds an import of
 * EnterpriseServicesNamespace, then maps the head of the EnumAtom value to a marshal transaction
 * atom and returns a segment built from a ComTypeInfo form over it. apply binds the argument, and
 * ExecuteQuery runs ExpandSegmentRule and then ClassifyRule. The pattern helpers return either a
 * Frame or the empty stream. The segment search is lazy: InterleaveSegment and ApplyRestOfSegment
 * hand continuations to the stream, and the stream brings them back through call with a label and
 * a state array.
 */
using Zenletia.JLCA.ComInteropRules;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
namespace Zenletia.JLCA.ComInteropRules
{
	public class QueryClosure2:ClosureAtom
	{
		/// <summary>
		/// Selects the branch in apply; any value other than 0 makes apply return null.
		/// </summary>
		private int closureid = 0;
		
		
		public QueryClosure2(int cid, Environment env, Globals globals):base(env)
		{
			closureid = cid;
		}
		
		
		/// <summary>
		/// Binds the only argument to TlAtom in a fresh frame; zero or several arguments give the
		/// empty stream, which sends apply to its fallback branches.
		/// </summary>
		public Flowable BindSingleArg(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(ComSymbols.TlAtom, exp.car));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		
		public  Flowable ExecuteQuery(Environment env, Globals globals)
		{
			var expanded = this.ExpandSegmentRule(env, globals);
			// Both rule results are forced in full, so the import segment and NewEnum are settled
			// before the final expression looks up NewEnum.
			expanded.forceAllSolutions();
			var classified = (Sexp)env.defineVariable(ComSymbols.NewEnum, this.ClassifyRule(env, globals));
			classified.forceAllSolutions();
			// Each cross(Compound.consFunc, Compound.nil) wraps a value as a one-element argument
			// list: PercentComTypeInfo is applied to NewEnum, then Segment to that result.
			return (env.lookupVariable(ComSymbols.Segment).apply(env.lookupVariable(ComSymbols.PercentComTypeInfo).apply(env.lookupVariable(ComSymbols.NewEnum).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil), null, globals));
		}
		
		
		public  Flowable ClassifyRule(Environment env, Globals globals)
		{
			Sexp exp = env.lookupVariable(ComSymbols.EnumAtom).getHead();
			Flowable cframe;
			Frame cframeaux = PairFrame.nil;
			// Each tagged rule needs its functor with no arguments: (TransactionOptionRequiresNew)
			// gives TransactionRequiresNew, but (TransactionOptionRequiresNew x) falls through.
			// ContinueWithFrame returns its frame without looking at the expression, so it is
			// tried last as the default.
			if ((cframe = this.MatchTaggedRuleZero(exp, cframeaux, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)cframe.getHead());
				return MarshalAtoms.TransactionRequired;
			}
			if ((cframe = this.MatchTaggedRuleA(exp, cframeaux, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)cframe.getHead());
				return MarshalAtoms.TransactionRequiresNew;
			}
			if ((cframe = this.MatchTaggedRuleB(exp, cframeaux, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)cframe.getHead());
				return MarshalAtoms.TransactionSupported;
			}
			if ((cframe = this.MatchTaggedRuleC(exp, cframeaux, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)cframe.getHead());
				return MarshalAtoms.TransactionNotSupported;
			}
			if ((cframe = this.ContinueWithFrame(exp, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)cframe.getHead());
				return MarshalAtoms.PlaceholderEmpty;
			}
			return Globals.FALSE;
		}
		
		
		public  Flowable ContinueWithFrame(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		
		
		public  Flowable MatchTaggedRuleC(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ComSymbols.TransactionOptionNotSupported)) != null)
				return this.RequireEmptyTailC(((Compound)exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		
		
		public   Flowable RequireEmptyTailC(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil)
				return cframe;
			return KStream.theEmptyStream;
		}
		
		
		public  Flowable MatchTaggedRuleB(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ComSymbols.TransactionOptionSupported)) != null)
				return this.RequireEmptyTailB(((Compound)exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		
		
		public   Flowable RequireEmptyTailB(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil)
				return cframe;
			return KStream.theEmptyStream;
		}
		
		
		public  Flowable MatchTaggedRuleA(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ComSymbols.TransactionOptionRequiresNew)) != null)
				return this.RequireEmptyTailA(((Compound)exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		
		
		public   Flowable RequireEmptyTailA(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil)
				return cframe;
			return KStream.theEmptyStream;
		}
		
		
		public  Flowable MatchTaggedRuleZero(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ComSymbols.TransactionOptionRequired)) != null)
				return this.RequireEmptyTailZero(((Compound)exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		
		
		public   Flowable RequireEmptyTailZero(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil)
				return cframe;
			return KStream.theEmptyStream;
		}
		
		
		public  Flowable ExpandSegmentRule(Environment env, Globals globals)
		{
			// If the segment already holds the import, nothing changes and nil is returned;
			// otherwise PassFrameThrough acts as the default and the import is appended.
			Sexp head = env.lookupVariable(ComSymbols.ImportSegmentVar).getHead();
			Flowable cframe;
			Frame cframeaux = PairFrame.nil;
			if ((cframe = this.MatchSegmentAtom(head, cframeaux, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)cframe.getHead());
				return Compound.nil;
			}
			if ((cframe = this.PassFrameThrough(head, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)cframe.getHead());
				// ImportSegmentVar becomes a new segment: the old value appended with a
				// one-element list holding the result of applying the PercentImport binding to
				// EnterpriseServicesNamespace.
				return (env.setVariable(ComSymbols.ImportSegmentVar, env.lookupVariable(ComSymbols.Segment).apply(env.lookupVariable(ComSymbols.ImportSegmentVar).cross(Compound.appendFunc, env.lookupVariable(ComSymbols.PercentImport).apply(MarshalAtoms.EnterpriseServicesNamespace.cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals)));
			}
			return Globals.FALSE;
		}
		
		
		public  Flowable PassFrameThrough(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		
		
		public  Flowable MatchSegmentAtom(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// A value that is not a SegmentAtom fails here, so ExpandSegmentRule appends for it.
			if (exp is SegmentAtom)
				return this.BuildSegment(((SegmentAtom)exp).segmentValue(), cframe, env, globals);
			return KStream.theEmptyStream;
		}
		
		
		public   Flowable BuildSegment(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return this.InterleaveSegment(exp, exp, cframe, env, globals);
		}
		
		
		public  Flowable InterleaveSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// The frame from before FirstString is kept so that a resumed search binds a fresh
			// segment and does not move this one.
			Frame xsframe = cframe;
			SegmentAtom segment = new SegmentAtom(iseg, exp);
			// FirstString spans from iseg up to the current position. setEnd moves this same
			// object as the loop advances, so the binding held in cframe moves with it.
			cframe = cframe.addBinding(new Binding(ComSymbols.FirstString, segment));
			Flowable tframe;
			while (exp != Compound.nil)
			{
				// A match is interleaved with a label 1 promise that searches again one element
				// later. For [a, m, b, m], the first result binds FirstString [a] and SecondString
				// [b, m]; the promise yields FirstString [a, m, b] with an empty SecondString.
				if ((tframe = this.ApplyRestOfSegment(exp, cframe, env, globals)) != KStream.theEmptyStream)
				{
					Flowable f = tframe;
					int __state = 1;
					object[] state = new object[]{exp, iseg, xsframe, env, globals};
					GenericPromise p = new GenericPromise(this, __state, state);
					return f.interleave(p);
				}
				exp = exp.cdr;
				segment.setEnd(exp);
			}
			return this.ApplyRestOfSegment(exp, cframe, env, globals);
		}
		
		
		public  Flowable ApplyRestOfSegment(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				// Each frame from matching this element is passed to the label 0 continuation,
				// which binds the elements after it.
				Flowable cxs = this.MatchFunctorHead(exp.car, cframe, env, globals);
				Flowable f = cxs;
				int __state = 0;
				Compound _exp = exp.cdr;
				Environment e = env;
				Globals g = globals;
				object[] state = new object[]{_exp, e, g};
				GenericInternalFunction c = new GenericInternalFunction(this, __state, state);
				return f.flatmap(c);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		
		public   Flowable ProcessSegmentList(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return this.AddSegmentBinding(exp, exp, cframe, env, globals);
		}
		
		
		public   Flowable AddSegmentBinding(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// SecondString spans everything after the matched element to the end of the list.
			return cframe = cframe.addBinding(new Binding(ComSymbols.SecondString, new SegmentAtom(exp, Compound.nil)));
		}
		
		
		public  Flowable MatchFunctorHead(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ComSymbols.PercentImport)) != null)
				return this.RequireSingleToken(((Compound)exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		
		
		public  Flowable RequireSingleToken(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// The element must carry exactly one argument, and that argument must be equalp to
			// EnterpriseServicesNamespace.
			if (exp != Compound.nil && exp.cdr == Compound.nil && exp.car.equalp(MarshalAtoms.EnterpriseServicesNamespace))
				return cframe;
			return KStream.theEmptyStream;
		}
		
		
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable result = null;
			Flowable cframe = null;
			switch (this.closureid)
			{
				
				case 0: 
					cframe = this.BindSingleArg(args, env, globals);
					// If the bind fails, the CallXOperator marker yields no results, any other
					// symbol is returned unchanged, and anything else throws
					// UnknownErrorException, with a fixed message when exp is null.
					if (cframe != KStream.theEmptyStream)
					    result = this.ExecuteQuery(env.adjoin((Frame)cframe.getHead()), globals);
					else if ((exp == ComSymbols.CallXOperator))
					    result = KStream.theEmptyStream;
					else if ((exp is SymbolAtom))
					    result = exp;
					else throw new UnknownErrorException((exp == null ? "Out of the language" : exp.ToString()));
					break;
				
			}
			return result;
		}
		/// <summary>
		/// The state array order must match what was stored: label 0 holds the rest of the list,
		/// env and globals; label 1 holds the position, the segment start, the frame from before
		/// FirstString, env and globals. Any other label returns null.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable result = null;
			switch (label)
			{
				
				case 0: 
					result = this.ProcessSegmentList((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				
				case 1: 
					result = this.InterleaveSegment(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
					break;
				
			}
			return result;
		}
	}
}
