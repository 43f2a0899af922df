/*
 * Implements a one-argument closure that first makes sure the list in ImportSegmentVar holds a
 * %import of InteropServicesNamespace, then builds a COM method expression. SolveQuery forces
 * StepGoalSegment, which scans that list lazily and, if no such import is found, appends one and
 * stores the result back with setVariable. In the scan, MatchSegmentSequence walks each position,
 * MatchFunctor and MatchSingleSymbol test the element there, and call resumes deferred work
 * through callbacks labelled 0 and 1. SolveQuery then returns Segment(PercentComMethod(DispId,
 * …)), whose last argument comes from comparing ReturnType with VoidName.
 */
using System;

namespace Zenletia.JLCA.ComInteropRules
{
	public class QueryClosure3 : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{

		/// <summary>
		/// Maps the two labels given to the ifinternalfunction in SolveQuery to atoms; any other
		/// label returns null.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable ifmethod(int label, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable  result = null;
			switch (label)
			{
			case 1392:
				result = MarshalAtoms.PreserveSigName;
				break;
			case 1391:
				result = MarshalAtoms.PlaceholderEmpty;
				break;
			}
			return result;
		}
		/// <summary>
		/// Exactly-one-argument check: (x) gives a frame binding TlAtom to x, and any other list
		/// gives the empty stream, which apply treats as no match.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchUnaryArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ComSymbols.TlAtom, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
				return cframe;
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Order matters here. StepGoalSegment runs first, and forceAllSolutions drains its stream
		/// so any update of ImportSegmentVar takes place before the expression is built. Its value
		/// is discarded.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable SolveQuery(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			StepGoalSegment(env, globals).forceAllSolutions();
			// Conses ReturnType with VoidName for EqualPredicate and flatmaps each result through
			// ifinternalfunction. That function is given this closure and labels 1392 and 1391,
			// which ifmethod maps to atoms. The outcome is wrapped as a one-element list, DispId
			// is consed in front, and PercentComMethod and then Segment are applied.
			return env.lookupVariable(ComSymbols.Segment).apply(env.lookupVariable(ComSymbols.PercentComMethod).apply(env.lookupVariable(ComSymbols.DispId).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(ComSymbols.EqualPredicate).apply(env.lookupVariable(ComSymbols.ReturnType).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)MarshalAtoms.VoidName).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).flatmap(new Zenletia.Kablok.Runtime.utils.ifinternalfunction(1392, 1391, this, env, globals)).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
		}
		/// <summary>
		/// Only the head of the ImportSegmentVar value is examined, and a match is possible only if
		/// it is a SegmentAtom.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable StepGoalSegment(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr = env.lookupVariable(ComSymbols.ImportSegmentVar).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// A match means the import is already present, so nothing changes and nil is returned.
			// Reassigning env affects only this call, because env is a by-value parameter.
			if (!((result = TryMatchSegment(expr, cframe, env, globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
			{
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)result.getHead());
				return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
			}
			else if (!((result = this.KeepFrame(expr, cframe, env, globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
			{
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)result.getHead());
				// Reached when TryMatchSegment fails; KeepFrame hands back cframe, the empty
				// frame. The segment is rebuilt by appending a one-element list holding
				// PercentImport applied to (InteropServicesNamespace), wrapped by Segment and
				// stored with setVariable, whose return is the method's result.
				return env.setVariable(ComSymbols.ImportSegmentVar, env.lookupVariable(ComSymbols.Segment).apply((env.lookupVariable(ComSymbols.ImportSegmentVar)).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc, (env.lookupVariable(ComSymbols.PercentImport).apply((MarshalAtoms.InteropServicesNamespace).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals)).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals));
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
		}
		/// <summary>
		/// Fallback matcher that accepts any input and returns cframe unchanged.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable KeepFrame(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe;
		}
		/// <summary>
		/// Input that is not a segment gives the empty stream; a SegmentAtom is matched on its
		/// underlying list.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable TryMatchSegment(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)
				return this.MatchSegmentValue(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)exp).segmentValue(), cframe, env, globals);
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Starts the scan with the prefix start and the cursor both at the head of the list.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentValue(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return this.MatchSegmentSequence(exp, exp, cframe, env, globals);
		}
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentSequence(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe_orig = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segatom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ComSymbols.FirstString, segatom));
			// The increment runs only after a failed test, so the prefix is empty on the first
			// pass and its end then advances together with the cursor.
			for (; exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil; exp = exp.cdr, segatom.setEnd(exp))
			{
				if (!((result = this.MatchSequenceTail(exp, cframe, env, globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
				{
					// The first success is returned at once, interleaved with a promise for call
					// label 1. That promise restarts from exp.cdr with cframe_orig, so later
					// matches are computed only on demand and get their own FirstString atom.
					return result.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 1, new object[] { exp, iseg, cframe_orig, env, globals }));
				}
			}
			// exp is nil here, so this yields the empty stream: no element matched.
			return this.MatchSequenceTail(exp, cframe, env, globals);
		}
		/// <summary>
		/// Tests the element at the cursor. Each frame that test yields goes through call label 0,
		/// which binds SecondString to the part of the list after that element. An exhausted list
		/// gives the empty stream.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSequenceTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return this.MatchFunctor(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new object[] { exp.cdr, env, globals }));
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Entry point for call label 0; it passes the remainder as both arguments, and
		/// BindSegmentAtom does not use iseg.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentFromCompound(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return this.BindSegmentAtom(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Binds SecondString to a SegmentAtom running from exp to the end of the list (nil end)
		/// and returns the extended frame.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentAtom(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return (cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ComSymbols.SecondString, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))));
		}
		/// <summary>
		/// A non-null result from wfeFunctorCheckExpression for PercentImport is treated as a
		/// Compound, and its cdr, the argument list, is checked; a null result gives the empty
		/// stream.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ComSymbols.PercentImport)) != null)
				return this.MatchSingleSymbol(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Accepts exactly one argument that is equalp to InteropServicesNamespace. It adds no
		/// binding and returns cframe as the single solution; any other argument, or two arguments,
		/// fails.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleSymbol(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp(MarshalAtoms.InteropServicesNamespace))
			{
				return cframe;
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Dispatch for the callbacks created in this class. For label 0 the state is [rest, env,
		/// globals] and arg is the frame from MatchFunctor. For label 1 the state is [cursor, iseg,
		/// cframe_orig, env, globals], and the scan resumes after the cursor. Other labels return
		/// null.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable  result = null;
			switch (label)
			{
			case 0:
				result = this.MatchSegmentFromCompound(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)state[0]), (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
				break;
			case 1:
				result = this.MatchSegmentSequence(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
				break;
			}
			return result;
		}

		/// <summary>
		/// apply handles only id 0; any other id leaves temp and result null, so apply returns
		/// null.
		/// </summary>
		private int closureid = 0;
		public QueryClosure3(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : 
			base(env)
		{
			this.closureid = cid;
		}
		/// <summary>
		/// For a one-argument call, extends env with the TlAtom frame and runs SolveQuery;
		/// otherwise it falls back on exp.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable temp = null;
			switch (this.closureid)
			{
				case 0:
				{
					temp = this.MatchUnaryArgument(args, env, globals);
					if (temp != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
						result = this.SolveQuery(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)temp.getHead()), globals);
					break;
				}
			}
			// Fallback after a failed match: CallXOperator gives the empty stream, a symbol is
			// returned unchanged, and anything else, null included, throws UnknownErrorException.
			if (temp == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				if (exp == ComSymbols.CallXOperator)
					result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				else
					if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
						result = exp;
					else
						throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException(exp == null?"Out of the language":exp.ToString());
			return result;
		}
	}
}
