# Stand-in for the phone app of dcm's Mobile mode: it uploads one photo and its JSON header into the blob
# container "imagenes", folder CloudFolder, through the Azure blob REST API with SharedKey auth (stdlib only).
"""Usage: python3 phone.py --connection CONN --folder FOLDER [--type eye|panto|ztilt] [--operator NAME]
       [--device NAME] [--name DISPLAYNAME] [--markers RX,RY,LX,LY] [--marker-dist MM] [--delta MM]
       [--detection BRX,BRY,BRW,BRH,BLX,BLY,BLW,BLH,PRX,PRY,PLX,PLY] [--trace FILE] PHOTO

CONN is a storage connection string: "UseDevelopmentStorage=true" (Azurite on 127.0.0.1:10000) or one with
AccountName, AccountKey and BlobEndpoint. Prints the names of the two blobs written."""
import argparse
import base64
import datetime
import hashlib
import hmac
import json
import os
import time
import urllib.error
import urllib.parse
import urllib.request
import uuid

CONTAINER = "imagenes"
TYPES = {"eye": 0, "panto": 1, "ztilt": 2}
DEV_ACCOUNT = "devstoreaccount1"
DEV_KEY = "Eby8vdM02xNOcqFlqUwJPLlmEtlCDXJ1OUzFT50uSRZ6IFsuFq2UVErCz4I6tq/K1SZFPTOtr/KBHBeksoGMGw=="
DETECTION_KEYS = ["BoxRightX", "BoxRightY", "BoxRightWidth", "BoxRightHeight",
                  "BoxLeftX", "BoxLeftY", "BoxLeftWidth", "BoxLeftHeight",
                  "PupilRightX", "PupilRightY", "PupilLeftX", "PupilLeftY"]


def parse_connection(text):
    """Returns (account, key bytes, blob endpoint without trailing slash)."""
    parts = dict(p.split("=", 1) for p in text.split(";") if "=" in p)
    if parts.get("UseDevelopmentStorage", "").lower() == "true":
        return DEV_ACCOUNT, base64.b64decode(DEV_KEY), "http://127.0.0.1:10000/" + DEV_ACCOUNT
    account = parts["AccountName"]
    endpoint = parts.get("BlobEndpoint") or "%s://%s.blob.%s" % (
        parts.get("DefaultEndpointsProtocol", "https"), account, parts.get("EndpointSuffix", "core.windows.net"))
    return account, base64.b64decode(parts["AccountKey"]), endpoint.rstrip("/")


def request(conn, method, path, query=None, body=b"", headers=None):
    account, key, endpoint = conn
    url = endpoint + "/" + urllib.parse.quote(path)
    headers = dict(headers or {})
    headers["x-ms-date"] = datetime.datetime.now(datetime.timezone.utc).strftime("%a, %d %b %Y %H:%M:%S GMT")
    headers["x-ms-version"] = "2018-03-28"
    canon_headers = "".join("%s:%s\n" % (k, headers[k]) for k in sorted(headers) if k.startswith("x-ms-"))
    canon_resource = "/" + account + urllib.parse.urlsplit(url).path
    for name in sorted(query or {}):
        canon_resource += "\n%s:%s" % (name, query[name])
    to_sign = "\n".join([method, "", "", str(len(body)) if body else "", "", headers.get("Content-Type", ""),
                         "", "", "", "", "", ""]) + "\n" + canon_headers + canon_resource
    signature = base64.b64encode(hmac.new(key, to_sign.encode("utf-8"), hashlib.sha256).digest()).decode()
    headers["Authorization"] = "SharedKey %s:%s" % (account, signature)
    if query:
        url += "?" + urllib.parse.urlencode(query)
    if not body:
        headers["Content-Length"] = "0"  # else urllib sends a form Content-Type that was not signed
    req = urllib.request.Request(url, data=body or None, method=method, headers=headers)
    with urllib.request.urlopen(req, timeout=30) as resp:
        return resp.status


def put_blob(conn, name, data, content_type):
    request(conn, "PUT", CONTAINER + "/" + name, body=data,
            headers={"Content-Type": content_type, "x-ms-blob-type": "BlockBlob"})


def main():
    ap = argparse.ArgumentParser(description="Uploads a photo and its header as the phone app does.")
    ap.add_argument("--connection", required=True)
    ap.add_argument("--folder", required=True, help="the licence's web folder (Config.CloudFolder)")
    ap.add_argument("--type", default="eye", choices=sorted(TYPES))
    ap.add_argument("--operator", default="Operator")
    ap.add_argument("--device", default="Phone")
    ap.add_argument("--name", help="display name (default: the date and time)")
    ap.add_argument("--markers", default="0,0,0,0", help="top right and top left marker: RX,RY,LX,LY in pixels")
    ap.add_argument("--marker-dist", type=float, default=160.0, help="horizontal marker distance in mm")
    ap.add_argument("--delta", type=float, default=0.0, help="DeltaMM")
    ap.add_argument("--detection", default=",".join(["0"] * 12), help="12 pixel values: " + ",".join(DETECTION_KEYS))
    ap.add_argument("--trace", help="file with the frame's OMA trace")
    ap.add_argument("photo")
    args = ap.parse_args()

    conn = parse_connection(args.connection)
    now = datetime.datetime.now()
    base = now.strftime("%Y%m%d_%H%M%S_") + uuid.uuid4().hex[:6]
    ext = os.path.splitext(args.photo)[1].lower() or ".jpg"
    image_name = base + ext
    markers = [int(v) for v in args.markers.split(",")]
    detection = [int(v) for v in args.detection.split(",")]
    trace = ""
    if args.trace:
        with open(args.trace, encoding="utf-8") as f:
            trace = f.read()
    header = {
        "Type": TYPES[args.type],
        "DisplayName": args.name or now.strftime("%d/%m/%Y %H:%M:%S"),
        "Device": args.device,
        "Operator": args.operator,
        "ImageFileName": image_name,
        "DateAndTime": now.strftime("%Y-%m-%d %H:%M:%S"),
        "TopRightMarker": {"X": markers[0], "Y": markers[1]},
        "TopLeftMarker": {"X": markers[2], "Y": markers[3]},
        "MarkerDistHorz": args.marker_dist,
        "DeltaMM": args.delta,
        "Deteccion": dict(zip(DETECTION_KEYS, detection)),
        "Trace": trace,
    }

    try:
        request(conn, "PUT", CONTAINER, query={"restype": "container"})
    except urllib.error.HTTPError as e:
        if e.code != 409:  # the container already exists
            raise
    with open(args.photo, "rb") as f:
        put_blob(conn, args.folder + "/" + image_name, f.read(),
                 "image/png" if ext == ".png" else "image/jpeg")
    # The header goes last, so a listed header never names a missing photo.
    put_blob(conn, args.folder + "/" + base + ".json", json.dumps(header, indent=2).encode("utf-8"),
             "application/json")
    print(args.folder + "/" + image_name)
    print(args.folder + "/" + base + ".json")


if __name__ == "__main__":
    main()
