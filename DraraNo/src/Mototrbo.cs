// The MOTOTRBO licence services over the FlexNet Operations proxies, as the licence manager (030) calls them.
// A reply whose status is not SUCCESS is an error with the SELRINIA code of the query.
using System;
using System.Collections.Generic;
using System.Linq;
using Pritatro.Common.CustomException;
using EOS = DraraNo.EntitlementOrderService;
using LFS = DraraNo.LicenseFulfillmentService;

namespace DraraNo
{
    /// <summary>
    /// One line item of an entitlement; setters are internal, so only this assembly fills it.
    /// </summary>
    public class AIDInfoEntry
    {
        public string ActivationId { get; internal set; }
        /// <summary>
        /// The server's numberOfRemainingCopies, kept as text; numberOfCopies becomes
        /// NumTotalOrdered.
        /// </summary>
        public string NumAvailable { get; internal set; }
        public string NumTotalOrdered { get; internal set; }
        public string ProductName { get; internal set; }
    }

    /// <summary>
    /// One licence made for an activation id, filled from a fulfillment reply.
    /// </summary>
    public class FulfillInfoEntry
    {
        public string ActivationId { get; internal set; }
        public string ProductID { get; internal set; }
        /// <summary>
        /// Taken from the fulfillment's licenseHost, the host that ApproveActivation sent as
        /// hostId.
        /// </summary>
        public string RadioSN { get; internal set; }
        public string FulfillmentId { get; internal set; }
        // base64 of the UTF-8 computer name
        public string ComputerName { get; internal set; }
    }

    /// <summary>
    /// Set EntitlementID, call Query, then read ListAIDInfos; the id is write-only from outside.
    /// </summary>
    public class MototrboEntitlementOrderService
    {
        public string EntitlementID { private get; set; }

        /// <summary>
        /// Starts empty and is replaced only by a successful Query; a failed Query throws before
        /// assignment, so the previous list stays.
        /// </summary>
        public List<AIDInfoEntry> ListAIDInfos { get; private set; } = new List<AIDInfoEntry>();

        public void Query()
        {
            // Asks for only activation id, product and copy counts; each flag needs its Specified
            // twin set, or the serializer leaves it out.
            var request = new EOS.searchEntitlementLineItemPropertiesRequestType
            {
                queryParams = new EOS.searchActivatableItemDataType { entitlementId = new EOS.SimpleQueryType { value = EntitlementID, searchType = EOS.simpleSearchType.EQUALS } },
                entitlementLineItemResponseConfig = new EOS.entitlementLineItemResponseConfigRequestType
                {
                    activationId = true, activationIdSpecified = true, product = true, productSpecified = true,
                    numberOfCopies = true, numberOfCopiesSpecified = true, numberOfRemainingCopies = true, numberOfRemainingCopiesSpecified = true
                }
            };
            // A new proxy per call, so the URL is read from configuration again.
            EOS.searchEntitlementLineItemPropertiesResponseType response = new EOS.EntitlementOrderService().getEntitlementLineItemPropertiesQuery(request);
            // A missing statusInfo counts as failure and gives a null reason.
            if (response.statusInfo == null || response.statusInfo.status != EOS.StatusType.SUCCESS)
                throw new CommonException(CommonErrorCode.SELRINIA_ENTITLEMENTS_QUERY_FAILED, response.statusInfo?.reason);
            // A null item array yields an empty list. Two line items give two entries, and any
            // missing sub-element leaves its field null rather than throwing.
            ListAIDInfos = (response.entitlementLineItem ?? new EOS.entitlementLineItemPropertiesType[0]).Select(item => new AIDInfoEntry
            {
                ActivationId = item.activationId?.primaryKeys?.activationId,
                NumAvailable = item.numberOfRemainingCopies,
                NumTotalOrdered = item.numberOfCopies,
                ProductName = item.product?.primaryKeys?.name
            }).ToList();
        }
    }

    /// <summary>
    /// Query fills ListFulfillInfo; ApproveActivation only creates and returns nothing.
    /// </summary>
    public class MototrboLicenseFulfillmentService
    {
        public List<FulfillInfoEntry> ListFulfillInfo { get; private set; } = new List<FulfillInfoEntry>();

        /// <summary>
        /// Matches aid exactly and asks for the first page of at most 100 fulfillments.
        /// </summary>
        public void Query(string aid)
        {
            var request = new LFS.getFulfillmentPropertiesRequestType
            {
                queryParams = new LFS.fulfillmentsQueryParametersType { activationId = new LFS.SimpleQueryType { value = aid, searchType = LFS.simpleSearchType.EQUALS } },
                batchSize = "100",
                pageNumber = "1"
            };
            // Each call builds its own proxy and rereads the URL.
            LFS.getFulfillmentPropertiesResponseType response = new LFS.LicenseFulfillmentService().getFulfillmentPropertiesQuery(request);
            // Like Query above, but with the fulfillment error code.
            if (response.statusInfo == null || response.statusInfo.status != LFS.StatusType.SUCCESS)
                throw new CommonException(CommonErrorCode.SELRINIA_FULFILLMENTS_QUERY_FAILED, response.statusInfo?.reason);
            // With no fulfillments the list becomes empty. ComputerName is null when no attribute
            // is named exactly "Computer Name", as the comparison is case-sensitive.
            ListFulfillInfo = (response.fulfillment ?? new LFS.fulfillmentPropertiesType[0]).Select(item => new FulfillInfoEntry
            {
                ActivationId = item.lineitemId?.primaryKeys?.activationId,
                ProductID = item.product?.primaryKeys?.name,
                RadioSN = item.licenseHost,
                FulfillmentId = item.fulfillmentId?.primaryKeys?.fulfillmentId,
                ComputerName = (item.customHostAttributes ?? new LFS.attributeDescriptorType[0]).Where(a => a.attributeName == "Computer Name").Select(a => a.stringValue).FirstOrDefault()
            }).ToList();
        }

        // Has the server make licences of the activation id for the radio before the radio's activation.
        public void ApproveActivation(string aid, string rsn, int totalPurchased)
        {
            // One fulfillment of totalPurchased copies: aid "A", rsn "R" and 2 send activationId
            // A, hostId R and count "2".
            var request = new LFS.createLicenseRequestType
            {
                createFulfillment = new[] { new LFS.createFulfillmentDataType { activationId = aid, hostId = rsn, count = totalPurchased.ToString() } }
            };
            LFS.createLicenseResponseType response = new LFS.LicenseFulfillmentService().createLicense(request);
            // The failure code here is SELRINIA_FAILED_REGISTER, not the query code.
            if (response.statusInfo == null || response.statusInfo.status != LFS.StatusType.SUCCESS)
                throw new CommonException(CommonErrorCode.SELRINIA_FAILED_REGISTER, response.statusInfo?.reason);
        }
    }

    public class MototrboLicenseServerVersionService
    {
        public string GetServerVersion()
        {
            // No status check: a reply without a version element returns null, and transport or
            // SOAP faults come through unchanged.
            return new LicenseServerVersionService.LicenseServerVersionService().getVersion(new LicenseServerVersionService.getVersionRequestType()).version;
        }
    }
}
