using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__tubufnfout1_norrerex
{
	/// <summary>
	/// The rule of the page markers, which no file held: a line comment ($//) whose one argument
	/// is the marker text "/*jsp@aspxBegin*/", "/*jsp@aspxEnd*/" or "/*jsp@aspxAddErrorCode*/"
	/// (MigrationAtoms, read by nothing else). Written from:
	/// - the names this module's holder keeps and no closure read: set-send-to-code-behind, move,
	///   dont-move, add-error-code, *code-behind-manager*, *statements-control*, %temp-block;
	/// - its nearest sibling, the statement control's rule of the "/*jsp@aspxBeginMethod*/ NAME"
	///   line comment (RuleClosure.cs CheckCodeBehindMethod, StartCodeBehindMethod): the marker is a
	///   line comment, it switches the move mode of the open block through set-send-to-code-behind
	///   and gives an empty %temp-block in its place, so the comment does not reach the output;
	/// - what the statement control does with the mode (apply-changes reads the top block's mode
	///   after the statement is translated: move sends each statement to the manager's add-code and
	///   leaves an empty %temp-block, dont-move, the mode every new block starts with, keeps it);
	/// - the manager's add-error-code (the code-behind module's RelationClosure 0), which takes no
	///   arguments and adds the page's Page_Error method (Server.Execute(ErrorPage)) and its handler.
	/// So aspxBegin sends move, aspxEnd sends dont-move, and aspxAddErrorCode sends add-error-code to
	/// the manager; each gives an empty %temp-block. As the mode is read after the translation, the
	/// aspxBegin marker's own empty block goes to the code-behind with the statements after it, and
	/// the aspxEnd marker's stays. Registered on $// after the plain line comment's rule, so it is
	/// tried first and any other line comment stays %//.
	/// </summary>
	public class AspxMarkerConstructor : TypeConstructor
	{
		private readonly StringAtom marker;
		private readonly int closureid;

		public static Flowable DefineAspxMarker(SymbolAtom functor, StringAtom marker, int closureid, Environment env, Globals globals)
		{
			env.declareType(TransformSymbols.VjCommentStatement);
			return env.defineVariable(functor, new AspxMarkerConstructor(marker, closureid, env, globals));
		}

		public override void execbody(Environment env, Globals globals)
		{
			env.defineVariable(TransformSymbols.PreProcess, new AspxMarkerClosure(0, env, globals));
			env.defineVariable(TransformSymbols.Trans, new AspxMarkerClosure(closureid, env, globals));
		}

		/// <summary>
		/// Exactly one argument, the marker's text; the comment is bound as Comment.
		/// </summary>
		public override Flowable match(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (exp != Compound.nil && exp.cdr == Compound.nil && exp.car.equalp(marker))
			{
				cframe = cframe.addBinding(new Binding(TransformSymbols.Comment, exp.car));
				return cframe;
			}
			return KStream.theEmptyStream;
		}

		public AspxMarkerConstructor(StringAtom marker, int closureid, Environment e, Globals g) : base(TransformSymbols.DollarLineComment)
		{
			this.marker = marker;
			this.closureid = closureid;
			this.env = e;
			this.globals = g;
			this.type = TransformSymbols.VjCommentStatement;
			e.defineVariable(TransformSymbols.VjCommentStatement, this);
		}
	}

	/// <summary>
	/// Closure of AspxMarkerConstructor: 0 is PreProcess (no arguments, gives nil, as the module's
	/// other statement forms), 1 the Trans of aspxBegin, 2 of aspxEnd, 3 of aspxAddErrorCode.
	/// </summary>
	public class AspxMarkerClosure : ClosureAtom
	{
		private int closureid = 0;

		public AspxMarkerClosure(int cid, Environment env, Globals globals) : base(env)
		{
			closureid = cid;
		}

		public Flowable SendToCodeBehind(SymbolAtom mode, Environment env, Globals globals)
		{
			MUtils.theexecuting(new Compound(TransformSymbols.SetSendToCodeBehind, Compound.nil), env.lookupVariable(TransformSymbols.StatementsControl)).apply(env.lookupVariable(mode).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			return env.lookupVariable(TransformSymbols.PercentTempBlock).apply(Compound.nil, null, globals);
		}

		public Flowable AddErrorCode(Environment env, Globals globals)
		{
			MUtils.theexecuting(new Compound(TransformSymbols.AddErrorCode, Compound.nil), env.lookupVariable(TransformSymbols.CodeBehindManager)).apply(Compound.nil, null, globals).forceAllSolutions();
			return env.lookupVariable(TransformSymbols.PercentTempBlock).apply(Compound.nil, null, globals);
		}

		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable result = null;
			Flowable test_exp = null;
			switch (closureid)
			{
				case 0:
					if (args == Compound.nil)
					{
						test_exp = PairFrame.nil;
						result = Compound.nil;
					}
					else test_exp = KStream.theEmptyStream;
					break;
				case 1:
				case 2:
				case 3:
					if (args != Compound.nil && args.cdr == Compound.nil)
					{
						test_exp = PairFrame.nil;
						if (closureid == 1) result = SendToCodeBehind(TransformSymbols.Move, env, globals);
						else if (closureid == 2) result = SendToCodeBehind(TransformSymbols.DontMove, env, globals);
						else result = AddErrorCode(env, globals);
					}
					else test_exp = KStream.theEmptyStream;
					break;
			}
			if (test_exp == KStream.theEmptyStream)
				if (exp == TransformSymbols.CallXOperator)
					result = KStream.theEmptyStream;
				else if (exp is SymbolAtom)
					result = exp;
				else throw new UnknownErrorException(exp == null ? "Out of the language" : exp.ToString());
			return result;
		}
	}
}
