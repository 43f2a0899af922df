/*
 * Creates tuple-path closures that dispatch on a stored id between four no-argument bodies. Each
 * body widens the captured environment by a frame, fetches the error procedure bound to
 * EmptyRecord.error and hands it the shared error header plus a tuple-specific message. Calls
 * carrying arguments never reach a body; the supplied fallback expression then yields the result
 * or an exception.
 */
namespace Zenletia.JLCA.Closures2
{
	using System;
	using Sexp = Zenletia.Kablok.Runtime.parser.sexpressions.Sexp;
	using KStream = Zenletia.Kablok.Runtime.evaluator.streams.KStream;
	using Flowable = Zenletia.Kablok.Runtime.evaluator.streams.Flowable;
	using InternalFunction = Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction;
	using Globals = Zenletia.Kablok.Runtime.evaluator.Globals;
	using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
	using PairFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame;
	using Frame = Zenletia.Kablok.Runtime.evaluator.environments.Frame;
	using SymbolAtom = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom;
	using ClosureAtom = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom;
	using Compound = Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound;
	using UnknownErrorException = Zenletia.Kablok.Runtime.exceptions.UnknownErrorException;
	
	/// <summary>
	/// Instances differ by closureid and captured environment; apply is the only member here that
	/// reads them.
	/// </summary>
	public class TuplePathAtom : ClosureAtom
	{
		private int closureid = 0;
		
		public TuplePathAtom(int cid, Environment env, Globals globals) : base(env)
		{
			closureid = cid;
		}
		
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable ret = null;
			// Starts null and is set in every matching case, so a null value after the switch
			// means closureid was not 0, 1, 2 or 3.
			Flowable tmp_11851 = null;
			switch (closureid)
			{
				
				case 3: 
					// Only an empty argument list selects the body; a call with even one argument
					// takes the mismatch path below.
					if (args == Compound.nil)
					{
						tmp_11851 = PairFrame.nil;
						ret = ResolveFirstTuple(env.adjoin((Frame)tmp_11851.getHead()), globals);
					}
					else
						tmp_11851 = KStream.theEmptyStream;
					break;
				
				case 2: 
					if (args == Compound.nil)
					{
						tmp_11851 = PairFrame.nil;
						ret = ResolveSecondTuple(env.adjoin((Frame)tmp_11851.getHead()), globals);
					}
					else
						tmp_11851 = KStream.theEmptyStream;
					break;
				
				case 1: 
					if (args == Compound.nil)
					{
						tmp_11851 = PairFrame.nil;
						ret = ResolveThirdTuple(env.adjoin((Frame)tmp_11851.getHead()), globals);
					}
					else
						tmp_11851 = KStream.theEmptyStream;
					break;
				
				case 0: 
					if (args == Compound.nil)
					{
						tmp_11851 = PairFrame.nil;
						ret = ResolveFourthTuple(env.adjoin((Frame)tmp_11851.getHead()), globals);
					}
					else
						tmp_11851 = KStream.theEmptyStream;
					break;
				}
			// With exp equal to EmptyRecord.falseAtom the result is the empty stream; a SymbolAtom
			// is returned as is; any other exp, or null, is reported through UnknownErrorException
			// using its text or a fixed message.
			if (tmp_11851 == KStream.theEmptyStream)
				if (exp == EmptyRecord.falseAtom)
					ret = KStream.theEmptyStream;
				else if (exp is SymbolAtom)
					ret = exp;
				else
					throw new UnknownErrorException(exp == null?"Out of the language":exp.ToString());
			// Either the resolver's result, the fallback outcome, or null for an id that matched
			// no case.
			return ret;
		}

        /// <summary>
        /// Reached from case 3; the list passed is the error header followed by the first tuple
        /// message and Compound.nil, with null as the fallback expression.
        /// </summary>
        public Flowable ResolveFirstTuple(Environment env, Globals globals)
        {
            return env.lookupVariable(EmptyRecord.error).apply(
                Placeholder.errorHeader.cross(
                    Compound.consFunc,
                    Placeholder.firstTupleMessage.cross(Compound.consFunc, Compound.nil)),
                null, globals);
        }

        public Flowable ResolveSecondTuple(Environment env, Globals globals)
        {
            return env.lookupVariable(EmptyRecord.error).apply(
                Placeholder.errorHeader.cross(
                Compound.consFunc,
                Placeholder.secondTupleMessage.cross(Compound.consFunc, Compound.nil)),
                null, globals);
        }

        public Flowable ResolveThirdTuple(Environment env, Globals globals)
        {
            return env.lookupVariable(EmptyRecord.error).apply(
                Placeholder.errorHeader.cross(
                Compound.consFunc,
                Placeholder.thirdTupleMessage.cross(Compound.consFunc, Compound.nil)),
                null, globals);
        }

        public Flowable ResolveFourthTuple(Environment env, Globals globals)
        {
            return env.lookupVariable(EmptyRecord.error).apply(
                Placeholder.errorHeader.cross(
                Compound.consFunc,
                    Placeholder.fourthTupleMessage.cross(Compound.consFunc, Compound.nil)),
                null, globals);
        }
    }
}
