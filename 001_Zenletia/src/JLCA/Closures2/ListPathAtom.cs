/*
 * Implements a closure with four alternative bodies, chosen by an integer id given at
 * construction. A call with no arguments extends the captured environment by one frame, looks up
 * the error procedure there and calls it with a shared header and a message specific to that body.
 * A call with arguments skips the body and lets the fallback expression decide the result.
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
	
	public class ListPathAtom : ClosureAtom
	{
		/// <summary>
		/// Chooses the body run by apply: ids 3, 2, 1 and 0 run the first, second, third and fourth
		/// resolver, so an id of 1 runs ResolveThirdListItem.
		/// </summary>
		private int closureid = 0;
		
		public ListPathAtom(int cid, Environment env, Globals globals) : base(env)
		{
			closureid = cid;
		}
		
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable ret = null;
			// Records the path taken: PairFrame.nil after a zero-argument body ran,
			// KStream.theEmptyStream after an argument mismatch, and still null when the id
			// matched no case, which leaves ret null as the return value.
			Flowable tmp_11851 = null;
			switch (closureid)
			{
				
				case 3: 
					if (args == Compound.nil)
					{
						tmp_11851 = PairFrame.nil;
						// Adjoining the head of PairFrame.nil gives the resolver a new scope over
						// the captured environment, and the error procedure is looked up in that
						// scope.
						ret = ResolveFirstListItem(env.adjoin((Frame)tmp_11851.getHead()), globals);
					}
					else
						tmp_11851 = KStream.theEmptyStream;
					break;
				
				case 2: 
					if (args == Compound.nil)
					{
						tmp_11851 = PairFrame.nil;
						ret = ResolveSecondListItem(env.adjoin((Frame)tmp_11851.getHead()), globals);
					}
					else
						tmp_11851 = KStream.theEmptyStream;
					break;
				
				case 1: 
					if (args == Compound.nil)
					{
						tmp_11851 = PairFrame.nil;
						ret = ResolveThirdListItem(env.adjoin((Frame)tmp_11851.getHead()), globals);
					}
					else
						tmp_11851 = KStream.theEmptyStream;
					break;
				
				case 0: 
					if (args == Compound.nil)
					{
						tmp_11851 = PairFrame.nil;
						ret = ResolveFourthListItem(env.adjoin((Frame)tmp_11851.getHead()), globals);
					}
					else
						tmp_11851 = KStream.theEmptyStream;
					break;
				}
			// On a mismatch the fallback expression decides: EmptyRecord.falseAtom becomes the
			// empty stream, a SymbolAtom is returned unchanged, and anything else throws
			// UnknownErrorException carrying the expression text, or a fixed message when it is
			// null.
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
        /// Builds the argument list from Placeholder.errorHeader followed by the first list-item
        /// message, terminated by Compound.nil, and passes it to the error procedure with a null
        /// fallback expression; whatever that call returns is the result.
        /// </summary>
        public Flowable ResolveFirstListItem(Environment env, Globals globals)
        {
            return env.lookupVariable(EmptyRecord.error).apply(
                Placeholder.errorHeader.cross(
                    Compound.consFunc,
                    Placeholder.firstListItemMessage.cross(Compound.consFunc, Compound.nil)),
                null, globals);
        }

        public Flowable ResolveSecondListItem(Environment env, Globals globals)
        {
            return env.lookupVariable(EmptyRecord.error).apply(
                Placeholder.errorHeader.cross(
                Compound.consFunc,
                Placeholder.secondListItemMessage.cross(Compound.consFunc, Compound.nil)),
                null, globals);
        }

        public Flowable ResolveThirdListItem(Environment env, Globals globals)
        {
            return env.lookupVariable(EmptyRecord.error).apply(
                Placeholder.errorHeader.cross(
                Compound.consFunc,
                Placeholder.thirdListItemMessage.cross(Compound.consFunc, Compound.nil)),
                null, globals);
        }

        public Flowable ResolveFourthListItem(Environment env, Globals globals)
        {
            return env.lookupVariable(EmptyRecord.error).apply(
                Placeholder.errorHeader.cross(
                Compound.consFunc,
                    Placeholder.fourthListItemMessage.cross(Compound.consFunc, Compound.nil)),
                null, globals);
        }
    }
}
