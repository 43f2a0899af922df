using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__gjfme_efdmbsbujpot_norrerex
{
	/// <summary>
	/// Names under which the other pieces call AssertSpecialForm's own methods.
	/// </summary>
	public partial class AssertSpecialForm : ClosureAtom
	{
		// Closure 1 (Trans) and closure 3 (initializer element converter).
		public Flowable m12100(Compound exp, Environment env, Globals globals) => BindTlAndType(exp, env, globals);
		public Flowable m11868(Environment env, Globals globals) => TranslateFieldDeclaration(env, globals);
		public Flowable m12086(Compound exp, Environment env, Globals globals) => BindSingleX(exp, env, globals);
		public Flowable m12060(Environment env, Globals globals) => ConvertX(env, globals);

		// Condition chain of continuations 3 -> 2 -> 0, and 1.
		public Flowable m11920(Sexp arg, Environment env, Globals globals) => CheckStaticFinalCondition(arg, env, globals);
		public Flowable z111921(Sexp arg, Environment env, Globals globals) => CheckServletCondition(arg, env, globals);
		public Flowable m11918(Sexp arg, Environment env, Globals globals) => ReduceOtherCondition(arg, env, globals);
		public Flowable z111917(Sexp arg, Environment env, Globals globals) => ReduceCondition(arg, env, globals);

		// Tests on the initializer and the current class feeding the if-pairs 872/871, 870/869,
		// 844/843 and 866/865. 872 sends the initializer (-> INIT DIMS TYPE), the form ${}'s trans
		// takes (MatchConstructor's trans sends it so); 870 sends (-> INIT ($id NAME)), the form of
		// $new-array's trans with the array's reference, and CheckResult's new-array test then puts
		// the assignment ahead of the post-statements that trans adds.
		public Flowable CollectCallbacks(Environment env, Globals globals) => MatchInitializerDollarBrace(env, globals);
		public Flowable IsSegmentInitializer(Environment env, Globals globals) => MatchInitializerNewArray(env, globals);
		// 850 (TestInitializerForm), in the static chain, keeps a $new-array initializer out of
		// RunAppendRules, whose (-> INIT) is $new-array's trans without a reference: it is left
		// to TranslateInitializer, which sends (-> VALUE ($id NAME)) (911), and that trans, in the
		// static scope, moves the assignment and its post-statements into the static blocks
		// itself and answers (), so the field is declared without it (914). Then-branch 860 of
		// the static-final test (EvaluateJspDeclaration) is the $call test: a static final field
		// set by a call is moved as a static one is. The five tests were called by these names
		// and the five matchers of AssertSpecialForm.InitializerMatchers.cs were called by none; the call matcher
		// stands right after CheckStaticFinalCondition (860's caller) there, and the second
		// $new-array matcher right before TestHeadMatch, the test 850 goes on to (846).
		public Flowable TestInitializerForm(Environment env, Globals globals) => MatchInitializerNewArrayExpression(env, globals);
		public Flowable ComputeTempInsideVisualClass(Environment env, Globals globals) => MatchCurrentClassDecl(env, globals);
		public Flowable EvaluateJspDeclaration(Environment env, Globals globals) => MatchInitializerCall(env, globals);
	}
}
