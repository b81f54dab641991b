namespace WRichTextControl.Classes
{
	using System.Text.RegularExpressions;

	public class Highlight_Basic : HighlightBase
	{
		#region constructor
		public Highlight_Basic()
		{
			// matched as written: the RTF's own control words are lower case
			keywords = @"\bAddHandler\b|\bAddressOf\b|\bAlias\b|\bAnd\b|\bAndAlso\b|\bAs\b|\bBoolean\b|\bByRef\b|\bByte\b|\bByVal\b" +
				@"|\bCall\b|\bCase\b|\bCatch\b|\bCBool\b|\bCByte\b|\bCChar\b|\bCDate\b|\bCDbl\b|\bCDec\b|\bChar\b" +
				@"|\bCInt\b|\bClass\b|\bCLng\b|\bCObj\b|\bConst\b|\bContinue\b|\bCSng\b|\bCStr\b|\bCType\b|\bDate\b" +
				@"|\bDecimal\b|\bDeclare\b|\bDefault\b|\bDelegate\b|\bDim\b|\bDirectCast\b|\bDo\b|\bDouble\b|\bEach\b|\bElse\b" +
				@"|\bElseIf\b|\bEnd\b|\bEnum\b|\bErase\b|\bError\b|\bEvent\b|\bExit\b|\bFalse\b|\bFinally\b|\bFor\b" +
				@"|\bFriend\b|\bFunction\b|\bGet\b|\bGetType\b|\bGlobal\b|\bGoTo\b|\bHandles\b|\bIf\b|\bImplements\b|\bImports\b" +
				@"|\bIn\b|\bInherits\b|\bInteger\b|\bInterface\b|\bIs\b|\bIsNot\b|\bLet\b|\bLib\b|\bLike\b|\bLong\b" +
				@"|\bLoop\b|\bMe\b|\bMod\b|\bModule\b|\bMustInherit\b|\bMustOverride\b|\bMyBase\b|\bMyClass\b|\bNamespace\b|\bNew\b" +
				@"|\bNext\b|\bNot\b|\bNothing\b|\bNotInheritable\b|\bNotOverridable\b|\bObject\b|\bOf\b|\bOn\b|\bOperator\b|\bOption\b" +
				@"|\bOptional\b|\bOr\b|\bOrElse\b|\bOverloads\b|\bOverridable\b|\bOverrides\b|\bParamArray\b|\bPartial\b|\bPrivate\b|\bProperty\b" +
				@"|\bProtected\b|\bPublic\b|\bRaiseEvent\b|\bReadOnly\b|\bReDim\b|\bRemoveHandler\b|\bResume\b|\bReturn\b|\bSelect\b|\bSet\b" +
				@"|\bShadows\b|\bShared\b|\bShort\b|\bSingle\b|\bStatic\b|\bStep\b|\bStop\b|\bString\b|\bStructure\b|\bSub\b" +
				@"|\bSyncLock\b|\bThen\b|\bThrow\b|\bTo\b|\bTrue\b|\bTry\b|\bTryCast\b|\bTypeOf\b|\bUsing\b|\bWhen\b" +
				@"|\bWhile\b|\bWith\b|\bWithEvents\b|\bWriteOnly\b|\bXor\b";
		}
		#endregion

		public override string HighlightText(string result)
		{
			Regex regex = new Regex(keywords);
			result = regex.Replace(result, new MatchEvaluator(KeywordHandler));
			// highlight strings
			regex = new Regex("\"[^\"]*\"");
			result = regex.Replace(result, new MatchEvaluator(LiteralHandler));
			// ' comments to the end of the line; \' in RTF is a character escape
			regex = new Regex(@"(?<!\\)'[^\r\n]*");
			result = regex.Replace(result, new MatchEvaluator(CommentHandler));
			// a string holding an apostrophe ("it's") is a string again
			regex = new Regex(@"(?<=\\cf3 )""[^""]*\\cf4 [^""]*""");
			result = regex.Replace(result, new MatchEvaluator(CleanupHandler));
			return result;
		}
	}
}
