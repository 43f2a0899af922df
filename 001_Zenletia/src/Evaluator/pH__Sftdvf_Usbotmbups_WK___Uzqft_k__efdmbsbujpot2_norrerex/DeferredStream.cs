using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.exceptions;

namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__efdmbsbujpot2_norrerex
{
	/// <summary>
	/// Trans closure of the anonymous class rule (SegmentPattern2 binds NewName, MethodRef, the
	/// Params segment and Body). Id 0 takes one argument, like the module's other Trans closures.
	/// Its rules are not known: it warns that the anonymous declaration is not supported (the
	/// module's logm-anonymous-decl-not-sup-1024 message, added to the pre-statements as
	/// ClosureForm.RunQuery adds its warning) and gives the class form %class NewName
	/// (%extends MethodRef) Params... Body.
	/// </summary>
	public class DeferredStream : ClosureAtom
	{
		int closureid = 0;

		public DeferredStream(int cid, Environment env, Globals globals) : base(env)
		{
			closureid = cid;
		}

		public Flowable MatchTransArgs(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (exp != Compound.nil && exp.cdr == Compound.nil)
				return cframe;
			else
				return KStream.theEmptyStream;
		}

		public Flowable RunTrans(Environment env, Globals globals)
		{
			MUtils.theexecuting(new Compound(SymbolCatalog.AddPreStats, Compound.nil), env.lookupVariable(SymbolCatalog.StatementsControl)).apply(env.lookupVariable(SymbolCatalog.PrintWarning).apply(env.lookupVariable(SymbolCatalog.LogAnonymousDeclNotSup).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.IdsClassUpperContextToken).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.NewName).cross(Compound.consFunc, Compound.nil))), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();

			return env.lookupVariable(SymbolCatalog.ClassMarker).apply(env.lookupVariable(SymbolCatalog.NewName).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.ExtendsKeyword).apply(env.lookupVariable(SymbolCatalog.MethodRef).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.Params).cross(Compound.appendFunc, env.lookupVariable(SymbolCatalog.Body).cross(Compound.consFunc, Compound.nil)))), null, globals);
		}

		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable result = null; Flowable oargs = null;
			switch (closureid)
			{
				case 0:
					oargs = MatchTransArgs(args, env, globals);
					if (oargs != KStream.theEmptyStream)
						result = RunTrans(env.adjoin(oargs.getHead() as Frame), globals);
					break;
			}
			if (oargs == KStream.theEmptyStream)
				if (exp == SymbolCatalog.CallXOperator)
					result = KStream.theEmptyStream;
				else if (exp is SymbolAtom)
					result = exp;
				else
					throw new UnknownErrorException(exp?.ToString() ?? "Out of the language");
			return result;
		}
	}
}
