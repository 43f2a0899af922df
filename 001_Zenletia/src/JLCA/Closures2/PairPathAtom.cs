/*
 * Defines a closure that runs one of four bodies, selected by the id stored when it is built. Each
 * body needs an empty argument list; it then opens a new frame on the captured environment and
 * reports an error through whatever procedure that environment binds to EmptyRecord.error, using a
 * common header and a message per body. Non-empty argument lists fall back to checking the
 * supplied expression.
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
	
	public class PairPathAtom : ClosureAtom
	{
		/// <summary>
		/// Set once by the constructor; it decides which of the four chain messages this instance
		/// reports when apply runs.
		/// </summary>
		private int closureid = 0;
		
		/// <summary>
		/// The environment goes to ClosureAtom and becomes the env that apply later extends; the id
		/// picks the body.
		/// </summary>
		public PairPathAtom(int cid, Environment env, Globals globals) : base(env)
		{
			closureid = cid;
		}
		
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable ret = null;
			Flowable tmp_11851 = null;
			switch (closureid)
			{
				
				case 3: 
					// Any argument at all makes the call inapplicable, so no frame is built and no
					// error procedure is invoked.
					if (args == Compound.nil)
					{
						tmp_11851 = PairFrame.nil;
						ret = ResolveFirstChain(env.adjoin((Frame)tmp_11851.getHead()), globals);
					}
					else
						tmp_11851 = KStream.theEmptyStream;
					break;
				
				case 2: 
					if (args == Compound.nil)
					{
						tmp_11851 = PairFrame.nil;
						ret = ResolveSecondChain(env.adjoin((Frame)tmp_11851.getHead()), globals);
					}
					else
						tmp_11851 = KStream.theEmptyStream;
					break;
				
				case 1: 
					if (args == Compound.nil)
					{
						tmp_11851 = PairFrame.nil;
						ret = ResolveThirdChain(env.adjoin((Frame)tmp_11851.getHead()), globals);
					}
					else
						tmp_11851 = KStream.theEmptyStream;
					break;
				
				case 0: 
					if (args == Compound.nil)
					{
						tmp_11851 = PairFrame.nil;
						ret = ResolveFourthChain(env.adjoin((Frame)tmp_11851.getHead()), globals);
					}
					else
						tmp_11851 = KStream.theEmptyStream;
					break;
				}
			// The branches below run only after an argument mismatch: a false expression returns
			// the empty stream, a symbol returns itself, and every other value, null included,
			// ends in UnknownErrorException.
			if (tmp_11851 == KStream.theEmptyStream)
				if (exp == EmptyRecord.falseAtom)
					ret = KStream.theEmptyStream;
				else if (exp is SymbolAtom)
					ret = exp;
				else
					throw new UnknownErrorException(exp == null?"Out of the language":exp.ToString());
			return ret;
		}

        /// <summary>
        /// Case 3 lands here. The first-chain message goes second in the list after
        /// Placeholder.errorHeader, and the error procedure receives a null fallback expression.
        /// </summary>
        public Flowable ResolveFirstChain(Environment env, Globals globals)
        {
            return env.lookupVariable(EmptyRecord.error).apply(
                Placeholder.errorHeader.cross(
                    Compound.consFunc,
                    Placeholder.firstChainMessage.cross(Compound.consFunc, Compound.nil)),
                null, globals);
        }

        public Flowable ResolveSecondChain(Environment env, Globals globals)
        {
            return env.lookupVariable(EmptyRecord.error).apply(
                Placeholder.errorHeader.cross(
                Compound.consFunc,
                Placeholder.secondChainMessage.cross(Compound.consFunc, Compound.nil)),
                null, globals);
        }

        public Flowable ResolveThirdChain(Environment env, Globals globals)
        {
            return env.lookupVariable(EmptyRecord.error).apply(
                Placeholder.errorHeader.cross(
                Compound.consFunc,
                Placeholder.thirdChainMessage.cross(Compound.consFunc, Compound.nil)),
                null, globals);
        }

        public Flowable ResolveFourthChain(Environment env, Globals globals)
        {
            return env.lookupVariable(EmptyRecord.error).apply(
                Placeholder.errorHeader.cross(
                Compound.consFunc,
                    Placeholder.fourthChainMessage.cross(Compound.consFunc, Compound.nil)),
                null, globals);
        }
    }
}
