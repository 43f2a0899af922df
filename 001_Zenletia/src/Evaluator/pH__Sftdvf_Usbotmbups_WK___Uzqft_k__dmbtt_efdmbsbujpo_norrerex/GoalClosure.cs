/*
 * Implements four one-argument closures, chosen by the id given at construction. Each binds its
 * single argument in a fresh frame and runs a body in the closure's environment extended by that
 * frame. Ids 0, 1 and 2 copy the bound value into another variable, and id 2 first forces a debug
 * write. Id 3 checks whether the segment at the head of ClassExtraMethods holds an element equal
 * to the new declaration, and chains the result through the ifmethod branches. That scan is a lazy
 * stream of splits, resumed through call with saved state.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__dmbtt_efdmbsbujpo_norrerex {

	public class GoalClosure:ClosureAtom
	{
		
		/// <summary>
		/// Branch bodies for the label pairs built in ExecuteAndBranch. Labels 131 and 133 give
		/// TRUE and 132 gives FALSE. Label 134 stores in ClassExtraMethods the Segment-bound
		/// function applied to ClassExtraMethods, joined by appendFunc with a one-element list of
		/// NewMethodDecl. Any other label returns null.
		/// </summary>
		public override Flowable ifmethod(int label, Environment env, Globals globals)
		{
			Flowable result = null;
			switch (label)
			{
				case 133 :
					result = Globals.TRUE;
					break;

				case 134 :
					result = env.setVariable(SymbolCatalog.ClassExtraMethodsSymbol, env.lookupVariable(SymbolCatalog.SegmentSymbol).apply(env.lookupVariable(SymbolCatalog.ClassExtraMethodsSymbol).cross(Compound.appendFunc, env.lookupVariable(SymbolCatalog.NewMethodDeclSymbol).cross(Compound.consFunc, Compound.nil)), null, globals));
					break;

				case 131 :
					result = Globals.TRUE;
					break;

				case 132 :
					result = Globals.FALSE;
					break;
			}
			return result;
		}
		/// <summary>
		/// Accepts only a one-element list; an empty list or two or more elements give the empty
		/// stream, which apply treats as an arity mismatch. The other Build methods follow the same
		/// rule for their own symbol.
		/// </summary>
		public Flowable BuildSingleFrame(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				frame = frame.addBinding(new Binding(SymbolCatalog.NewMethodDeclSymbol, exp.car));
				return frame;
			}
			else
				return (KStream)KStream.theEmptyStream;
		}

		public Flowable ExecuteAndBranch(Environment env, Globals globals)
		{
			// The membership result passes through two flatmap stages, first with labels 132/131
			// and then with 134/133, so whether the append in label 134 runs depends on that
			// outcome.
			return TryMatchPattern(env, globals).flatmap(new ifinternalfunction(132, 131, this, env, globals)).flatmap(new ifinternalfunction(134, 133, this, env, globals));
		}

		public Flowable TryMatchPattern(Environment env, Globals globals)
		{
			var exp = env.lookupVariable(SymbolCatalog.ClassExtraMethodsSymbol).getHead();
			Flowable result = null;
			Frame frame = PairFrame.nil;
			// TRUE only when some element of the head segment equals NewMethodDecl's head; every
			// other outcome returns FALSE.
			if ((result = SegmentFlow(exp, frame, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)result.getHead());
				return Globals.TRUE;
			}
			else if ((result = PassThroughFrame(exp, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)result.getHead());
				return Globals.FALSE;
			}
			else
				return Globals.FALSE;
		}

		public Flowable PassThroughFrame(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}

		public Flowable SegmentFlow(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp is SegmentAtom)

				return FlowSegment(((Sexp)((SegmentAtom)exp)).segmentValue(), cframe, env, globals);
			else
				return (KStream)KStream.theEmptyStream;
		}

		public Flowable FlowSegment(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return InterleaveSegments(exp, exp, cframe, env, globals);
		}

		public Flowable InterleaveSegments(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			var preframe = cframe;
			Flowable put;
			// S1 starts at iseg and setEnd moves its end along with exp. Example: for (a m b) with
			// NewMethodDecl m, position (a m b) fails, then (m b) matches, binding NewMethodDecl
			// to m and S2 to (b).
			var segment = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(SymbolCatalog.S1Symbol, segment));
			for (; exp != Compound.nil; exp = exp.cdr, segment.setEnd(exp))
				if ((put = ProcessHead(exp, cframe, env, globals)) != KStream.theEmptyStream)
					return put.interleave(new GenericPromise(this, 0, new object[] { exp, iseg, preframe, env, globals }));
			// Here exp is nil, so ProcessHead returns the empty stream and a list with no match
			// gives no frames.
			return ProcessHead(exp, cframe, env, globals);
		}

		/// <summary>
		/// Requires the element at the split point to equal NewMethodDecl and leaves the remainder for S2;
		/// an empty remainder yields the empty stream, so no split can end with the list exhausted.
		/// </summary>
		public Flowable ProcessHead(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.car.equalp(env.lookupVariable(SymbolCatalog.NewMethodDeclSymbol).getHead()))
			{
				cframe = cframe.addBinding(new Binding(SymbolCatalog.NewMethodDeclSymbol, exp.car));
				exp = exp.cdr;
			}
			else
				return (KStream)KStream.theEmptyStream;
			return BindTailSegment(exp, exp, cframe, env, globals);
		}

		public Flowable BindTailSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe.addBinding(new Binding(SymbolCatalog.S2Symbol, new SegmentAtom(exp, Compound.nil)));
		}

		public Flowable BuildSymbolFrame(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				frame = frame.addBinding(new Binding(SymbolCatalog.ExtraDeclarationsSymbol, exp.car));
				return frame;
			}
			else
				return (KStream)KStream.theEmptyStream;
		}

		public Flowable ForceAllAndSet(Environment env, Globals globals)
		{
			// forceAllSolutions makes the debug write run before the variable is set, since its
			// stream is otherwise discarded.
			env.lookupVariable(SymbolCatalog.WriteDebugSymbol).apply(Keywords.ExtraDeclarationsMessage.cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			return env.setVariable(SymbolCatalog.ClassExtraDeclarationsSymbol, env.lookupVariable(SymbolCatalog.ExtraDeclarationsSymbol));
		}

		public Flowable BuildNameFrame(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				frame = frame.addBinding(new Binding(SymbolCatalog.ASymbol, exp.car));
				return frame;
			}
			else
				return (KStream)KStream.theEmptyStream;
		}

		public Flowable SetNameVariable(Environment env, Globals globals)
		{
			return env.setVariable(SymbolCatalog.IsAnonymousClassSymbol, env.lookupVariable(SymbolCatalog.ASymbol));
		}

		public Flowable BuildTypeFrame(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				frame = frame.addBinding(new Binding(SymbolCatalog.ValSymbol, exp.car));
				return frame;
			}
			else
				return (KStream)KStream.theEmptyStream;
		}

		public Flowable SetTypeVariable(Environment env, Globals globals)
		{
			return env.setVariable(SymbolCatalog.AppletHasGetParameterMethodSymbol, env.lookupVariable(SymbolCatalog.ValSymbol));
		}

		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable result = null;
			switch (label)
			{
				case 0 :
					// Resumes the scan one element past the last match, keeping the original list
					// start.
					result = InterleaveSegments(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
					break;
			}
			return result;
		}
		
		/// <summary>
		/// Picks which Build and body pair apply runs; an id outside 0–3 leaves flow and the result
		/// null.
		/// </summary>
		private int closureid = 0;
		public GoalClosure(int cid, Environment env, Globals globals):base(env)
		{
			closureid = cid;
		}

		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable filter_function_result = null;
			Flowable flow = null;
			switch (closureid)
			{
				case 3 :
					flow = BuildSingleFrame(args, env, globals);
					if (flow != KStream.theEmptyStream)
						filter_function_result = ExecuteAndBranch(env.adjoin((Frame)flow.getHead()), globals);
					break;

				case 2 :
					flow = BuildSymbolFrame(args, env, globals);
					if (flow != KStream.theEmptyStream)
						filter_function_result = ForceAllAndSet(env.adjoin((Frame)flow.getHead()), globals);
					break;

				case 1 :
					flow = BuildNameFrame(args, env, globals);
					if (flow != KStream.theEmptyStream)
						filter_function_result = SetNameVariable(env.adjoin((Frame)flow.getHead()), globals);
					break;

				case 0 :
					flow = BuildTypeFrame(args, env, globals);
					if (flow != KStream.theEmptyStream)
						filter_function_result = SetTypeVariable(env.adjoin((Frame)flow.getHead()), globals);
					break;
			}
			// Arity mismatch: the CallXOperator symbol gives the empty stream, any other symbol is
			// returned as is, and anything else throws, with a fixed message when exp is null.
			if (flow == KStream.theEmptyStream)
			{
				if (exp == SymbolCatalog.CallXOperatorSymbol)
					filter_function_result = (KStream)KStream.theEmptyStream;
				else if (exp is SymbolAtom)
					filter_function_result = exp;
				else
					throw new UnknownErrorException(exp == null?"Out of the language":exp.ToString());
			}
			return filter_function_result;
		}
	}
}
