/*
 * Supplies selector closures whose integer id, set in the constructor, fixes which of four error
 * reports a call produces. apply accepts only an empty argument list; then the matching resolver
 * looks up EmptyRecord.error in a freshly extended environment and invokes it with the error
 * header and its own message. Otherwise the fallback expression is returned, turned into the empty
 * stream, or rejected with an exception.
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
	/// A ClosureAtom whose four bodies share one dispatch method and differ only in the message
	/// they report.
	/// </summary>
	public class PairSelectorAtom : ClosureAtom
	{
		private int closureid = 0;
		
		public PairSelectorAtom(int cid, Environment env, Globals globals) : base(env)
		{
			closureid = cid;
		}
		
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable ret = null;
			Flowable tmp_11851 = null;
			// The cases run from id 3 down to 0, matching the first to fourth selector: for
			// example, id 0 reaches ResolveFourthSelector.
			switch (closureid)
			{
				
				case 3: 
					if (args == Compound.nil)
					{
						// Setting the marker to PairFrame.nil both records that the body ran and
						// supplies the frame source; its head is cast to Frame and adjoined before
						// the resolver runs.
						tmp_11851 = PairFrame.nil;
						ret = ResolveFirstSelector(env.adjoin((Frame)tmp_11851.getHead()), globals);
					}
					else
						tmp_11851 = KStream.theEmptyStream;
					break;
				
				case 2: 
					if (args == Compound.nil)
					{
						tmp_11851 = PairFrame.nil;
						ret = ResolveSecondSelector(env.adjoin((Frame)tmp_11851.getHead()), globals);
					}
					else
						tmp_11851 = KStream.theEmptyStream;
					break;
				
				case 1: 
					if (args == Compound.nil)
					{
						tmp_11851 = PairFrame.nil;
						ret = ResolveThirdSelector(env.adjoin((Frame)tmp_11851.getHead()), globals);
					}
					else
						tmp_11851 = KStream.theEmptyStream;
					break;
				
				case 0: 
					if (args == Compound.nil)
					{
						tmp_11851 = PairFrame.nil;
						ret = ResolveFourthSelector(env.adjoin((Frame)tmp_11851.getHead()), globals);
					}
					else
						tmp_11851 = KStream.theEmptyStream;
					break;
				}
			// The mismatch marker triggers this check, so exp rather than a body decides the
			// result; ret stays null if closureid was outside 0 to 3, because the marker then
			// remains null too.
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
        /// The error procedure is resolved in the adjoined env passed in by apply, and it is called
        /// with the header-and-message list and a null fallback expression.
        /// </summary>
        public Flowable ResolveFirstSelector(Environment env, Globals globals)
        {
            return env.lookupVariable(EmptyRecord.error).apply(
                Placeholder.errorHeader.cross(
                    Compound.consFunc,
                    Placeholder.firstSelectorMessage.cross(Compound.consFunc, Compound.nil)),
                null, globals);
        }

        public Flowable ResolveSecondSelector(Environment env, Globals globals)
        {
            return env.lookupVariable(EmptyRecord.error).apply(
                Placeholder.errorHeader.cross(
                Compound.consFunc,
                Placeholder.secondSelectorMessage.cross(Compound.consFunc, Compound.nil)),
                null, globals);
        }

        public Flowable ResolveThirdSelector(Environment env, Globals globals)
        {
            return env.lookupVariable(EmptyRecord.error).apply(
                Placeholder.errorHeader.cross(
                Compound.consFunc,
                Placeholder.thirdSelectorMessage.cross(Compound.consFunc, Compound.nil)),
                null, globals);
        }

        public Flowable ResolveFourthSelector(Environment env, Globals globals)
        {
            // Same shape as its siblings; only Placeholder.fourthSelectorMessage differs, and this
            // is reached when closureid is 0.
            return env.lookupVariable(EmptyRecord.error).apply(
                Placeholder.errorHeader.cross(
                Compound.consFunc,
                    Placeholder.fourthSelectorMessage.cross(Compound.consFunc, Compound.nil)),
                null, globals);
        }
    }
}
